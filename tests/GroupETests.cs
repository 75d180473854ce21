// Group E: chapter 2, the final fight, the ending, the chasmosaurus QTE and the level triggers, on the objects the scripts look up.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.Host;
using static Xunit.Assert;

/// <summary>
/// Drives the chapter-2 game scripts through a simulated scene host. Each test builds the objects
/// the scripts look up by name, path or tag, then switches a script on the way the phase before it
/// would. It advances frames with Step, Run and Until while firing triggers, key taps and clicks.
/// It then checks the current camera, the texts, animations, sounds, drawn textures and level
/// requests. G, T and R build objects; Clips, Sound, Spline and Eclair dress them; World and Vine
/// build the shared sets. Static flags are reset by hand at each test's start because static fields
/// outlive a single test.
/// </summary>
public class GroupETests : Scene
{
	/// <summary>
	/// Set by World, and Landevik also by E6; Control and Back read Landevik, so they need one of
	/// these to have run first.
	/// </summary>
	GameObject Landevik, Trex, Baby;

	// An object at a path of the hierarchy (parents made as needed) with components; T: tagged; R: with a renderer.
	static GameObject G(string path, params Type[] types)
	{
		// A null t means the walk is still at the hierarchy's root.
		Transform t = null;
		foreach (string n in path.Split('/'))
		{
			// A root segment is matched among parentless objects by name and deeper ones by Find,
			// and the first match wins. So G("Arbre/arbre/...") after Make<ScriptArbre>("Arbre")
			// hangs the children under that same Arbre.
			Transform f = t != null ? t.Find(n) : Objects.Where(o => o.transform.parent == null && o.name == n).Select(o => o.transform).FirstOrDefault();
			// Only missing segments are created, so calling G twice with one path returns the same
			// object.
			if (f == null) { f = new GameObject(n).transform; f.parent = t; }
			t = f;
		}
		// Components go on the last segment only; parents made on the way get none.
		foreach (Type ty in types) t.gameObject.AddComponent(ty);
		return t.gameObject;
	}
	static GameObject T(string path, string tag, params Type[] types) { GameObject g = G(path, types); g.tag = tag; return g; }
	static GameObject R(string path) { return G(path, typeof(MeshRenderer)); }
	/// <summary>
	/// The component starts disabled, so a test can switch it on to stand in for the hand-over from
	/// the previous phase.
	/// </summary>
	static B Off<B>(string name) where B : MonoBehaviour { B b = Make<B>(name); b.enabled = false; return b; } // enabled later by the game
	/// <summary>
	/// Splits on single spaces, so every caller separates names with exactly one.
	/// </summary>
	static string[] N(string names) { return names.Split(' '); }
	static Animation Clips(GameObject g, string names) // clips of 1 s (2 s when the name ends with ~)
	{
		// Reuses an existing Animation, so the same object can be given clips in more than one
		// call.
		Animation a = g.animation ?? g.AddComponent<Animation>();
		// Nothing plays until a script asks, which is what makes the later IsPlaying checks
		// meaningful.
		a.playAutomatically = false;
		// The trailing ~ is stripped from the clip's name: "Cri~" becomes a clip named "Cri" that
		// lasts 2 s.
		foreach (string n in N(names)) a.AddClip(new AnimationClip { length = n.EndsWith("~") ? 2f : 1f }, n.TrimEnd('~'));
		return a;
	}
	static AudioSource Sound(GameObject g, string clip)
	{
		AudioSource s = g.audio ?? g.AddComponent<AudioSource>();
		// The clip is named after the given string, and here the callers pass the object's own
		// name.
		s.playOnAwake = false; s.clip = new AudioClip { name = clip };
		return s;
	}
	static void Spline(string name, float duration)
	{
		// The interpolator and controller share one object, and the controller is disabled so that
		// a script has to start it.
		SplineController c = G(name, typeof(SplineInterpolator), typeof(SplineController)).GetComponent<SplineController>();
		c.enabled = false; c.Duration = duration; c.SplineRoot = G(name + "Noeuds");
		// Two nodes under "<name>Noeuds": A at the origin and B at (10,0,0), which makes the path
		// 10 units long.
		G(name + "Noeuds/A"); G(name + "Noeuds/B").transform.position = new Vector3(10, 0, 0);
	}
	static EclairLocalise Eclair(string path)
	{
		EclairLocalise e = G(path, typeof(EclairLocalise)).GetComponent<EclairLocalise>();
		// Wires the bolt and cloud renderers and a Light for the flash, each as a child of the
		// given path.
		e.CB_Eclair = R(path + "/Eclair"); e.CB_Nuage = R(path + "/Nuage"); e.CB_Flash = G(path + "/Flash", typeof(Light));
		e.CB_Material = new[] { new Material(), new Material() };
		return e;
	}
	static void Until(Func<bool> done, float seconds = 30)
	{
		// Each pass checks the condition before stepping one 1/60 s frame, so a condition that is
		// already true costs no frame. With seconds = 3, the run fails after about 180 frames.
		for (float t = 0; !done(); t += 1f / 60) { True(t < seconds, "timed out"); Step(); }
	}
	/// <summary>
	/// Deactivated objects are not found, so F(...) == null is how the tests see a camera or mesh
	/// object switched off.
	/// </summary>
	static GameObject F(string n) { return GameObject.Find(n); }
	/// <summary>
	/// A text counts as shown while its SetTexteEvent is enabled.
	/// </summary>
	static bool Text(string n) { return F(n).GetComponent<SetTexteEvent>().enabled; }
	static float Dist(GameObject a, GameObject b) { return Vector3.Distance(a.transform.position, b.transform.position); }
	static string Cam { get { return InGame.CurrentCamera.name; } }
	bool Control { get { return Landevik.GetComponent<Player_Controller>().enabled; } }
	// A cut-scene: its camera is the only one on, the HUD is off, and (mostly) the player's control; then all given back.
	void Taken(string cam, bool control = true) { Equal(cam, Cam); True(F("Main Camera") == null && !InGame.HUD.active && !(control && Control)); }
	void Back() { Equal("Main Camera", Cam); True(InGame.HUD.active && Control); }

	// The chapter-2 scene's shared objects, as InGame (on DummyFonctionsInGame) caches them.
	void World()
	{
		// These statics carry over between tests, so World clears game over, movement, the bite
		// count and the dart target.
		Player_Controller.CanMove = false; CB_LandevikMort.CB_LandevikGameOver = false; CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0; CB_Tir.CB_Cible = null;
		GameObject main = T("DummyCamera/Main Camera", "MainCamera", typeof(Camera));
		// The cut-scene cameras are siblings of the main camera under DummyCamera, each with a
		// GOInfo.
		foreach (string c in N("CameraDemoContainerPteroP2 CameraDemoMonteeContainerP2 CameraDemoShootPteroP2 CameraDemoPoseCageP2 CameraDemoFuiteBB CameraDemoEnregistrementBB CameraAnimFin CameraDebutFin Camera_Demo1"))
			G("DummyCamera/" + c, typeof(Camera), typeof(GOInfo));
		foreach (string s in N("Son1 Son2 SonPluie SourceCriBB SourceCriTRex SourceMusique")) Sound(G("DummyAudio/" + s), s);
		G("HUD", typeof(CB_HUDGeneral), typeof(Minimap2)); G("Objectif", typeof(MiniMap), typeof(MeshRenderer));
		// Every text starts disabled, so Text() only turns true once a script shows it.
		foreach (string t in N("TexteAtterrissage TexteMonteeContainer TexteBordContainer TexteEnregistrementBB TexteEcouteMaman TexteFuite Text_4 Text_5"))
			G("DummyText/" + t, typeof(SetTexteEvent)).GetComponent<SetTexteEvent>().enabled = false;
		Landevik = T("Landevik", "Player", typeof(CharacterController), typeof(AudioSource), typeof(Player_Controller), typeof(CB_ModeVision), typeof(CB_Tir));
		Clips(Landevik, "Stand01 Stand02 Stand04");
		// The damage texture array is sized to match CB_MaxDegat of 5.
		CB_DegatCompsognathus d = Landevik.AddComponent<CB_DegatCompsognathus>(); d.CB_MaxDegat = 5; d.CB_TextureDegat = new Texture2D[5];
		// The three player meshes carry the tags used to look them up.
		R("Landevik/GRP_LANDEVIK/landevik").tag = "KatiMesh"; R("Landevik/GRP_LANDEVIK/lunettes").tag = "LunetteMesh"; R("Landevik/GRP_LANDEVIK/fusilhypo").tag = "fusilMesh";
		main.AddComponent<Player_Camera>().PlayerTarget = Landevik;
		G("HelicoInGame", typeof(AudioSource)); G("HelicoSpline"); G("StartPos"); G("ListenerArene", typeof(AudioListener)); T("Pluie", "PluieLandevik", typeof(AudioSource));
		// The T-rex's Cri clip lasts 2 s; its other clips last 1 s.
		Trex = T("TREX", "TREX", typeof(GOInfo), typeof(BoxCollider), typeof(AudioSource)); Clips(Trex, "Course Marche Cri~ CroqueSurPlace"); T("TREX/Mesh", "TrexMesh");
		Baby = G("BabyTRex", typeof(GOInfo)); Clips(Baby, "cri marche");
		// Every cage is a sphere of radius 50, so "near" a cage means within 50 units of its
		// centre.
		foreach (string c in N("Cage CageBB CageA CagePteroAttaque CageCombatFinal CageBrachio CageEnregistrementBB CagePoursuiteLandevik"))
			G(c, typeof(SphereCollider)).GetComponent<SphereCollider>().radius = 50;
		// CageA is raised to y = 300 and CageEnregistrementBB is moved far from the origin, so
		// neither surrounds the objects left at the origin.
		F("CageA").transform.position = new Vector3(0, 300, 0);
		F("CageEnregistrementBB").transform.position = new Vector3(700, 101, 900);
		G("Ptero"); G("Brachio");
		for (int i = 1; i <= 5; i++) G("PteroAttaque/pteroA" + i, typeof(GOInfo));
		for (int i = 1; i <= 3; i++) G("PfBrachio" + i, typeof(GOInfo));
		Clips(G("ContainerArmature"), "MonteeContainer");
		// The object holding InGame comes last, once every object above exists.
		G("DummyFonctionsInGame", typeof(InGame));
	}

	// The vine part: the demo meshes, the vine's cameras and animations, the chase start.
	void Vine()
	{
		// Each demo mesh is tagged with its own name.
		foreach (string t in N("TrexDemo2 TrexMeshLiane LandevikMeshLiane ContenerMeshLiane Liane_1Mesh Liane_2Mesh Liane_3Mesh")) T(t, t);
		for (int i = 1; i <= 5; i++) G("CameraLiane_" + i, typeof(Camera));
		// anime_liane carries a 2-s Anim; Anim_liane carries a disabled TrexLandevikLiane with a
		// 1-s Anim.
		G("TroncArene"); Clips(G("anime_liane"), "Anim~"); Clips(Off<TrexLandevikLiane>("Anim_liane").gameObject, "Anim");
		Off<DemoDebutFin>("DemoDebutFin");
	}

	[Fact]
	public void E1_ContainerLadderFlightFivePterosCageThenRecording()
	{
		World();
		ScriptMainPhase_2 p2 = Make<ScriptMainPhase_2>("Phase_2");
		GameObject box = G("TriggerContainerPteroP2", typeof(ScriptTriggerContainerPteroP2)), ladder = G("TriggerEchelleContainerP2", typeof(ScriptTriggerEchelleContainerP2));
		ScriptDemoContainerPteroP2 d1 = Make<ScriptDemoContainerPteroP2>("DemoContainerPteroP2");
		Make<ScriptDemoMonteeContainerP2>("DemoMonteeContainerP2"); Make<ScriptDemoShootPteroP2>("DemoShootPteroP2"); Make<ScriptDemoPoseCageP2>("DemoPoseCageP2");
		foreach (string s in N("SplineCameraContainerPteroBB SplineCameraShootPteroP2 SplineHelicoShootPteroP2 SplineCameraPoseCageP2 SplineHelicoPoseCageP2")) Spline(s, 2);
		foreach (string t in N("LandevikMeshMonteeContainer LunettesMeshMonteeContainer SnipeMeshMonteeContainer")) T(t, t);
		G("FumiParticule", typeof(EllipsoidParticleEmitter));
		ScriptMainPhaseEnregistrement rec = Make<ScriptMainPhaseEnregistrement>("PhaseEnregistrementBB");
		// One frame lets the scripts start before the phase is switched on.
		Step();
		p2.enabled = true; // Phase_1's hand-over
		Run(0.2f);
		// The landing text is shown and the objective arrow points at the helicopter.
		True(Text("TexteAtterrissage") && F("Objectif").GetComponent<MiniMap>().cible == InGame.HelicoInGame);
		Trigger(box, "OnTriggerEnter", Landevik.collider);
		Run(0.2f);
		Taken("CameraDemoContainerPteroP2");
		// The container demo switches itself off at its end.
		Until(() => !d1.enabled);
		Back();
		True(Text("TexteMonteeContainer"));
		// Pressing e before the ladder trigger has fired leaves state 1.
		Tap("e");
		Equal(1, p2.m_Etat); // not at the ladder
		Trigger(ladder, "OnTriggerStay", Landevik.collider);
		Tap("e");
		Taken("CameraDemoMonteeContainerP2");
		// Bites are set to 2 so that the reset at the end of the climb can be seen.
		CB_DegatCompsognathus.CB_CompteurNombreMorsure = 2;
		Until(() => p2.m_Etat == 3, 5);
		Equal(0, CB_DegatCompsognathus.CB_CompteurNombreMorsure); // bites forgotten at the cut-scene's end
		Step();
		Taken("CameraDemoShootPteroP2");
		Until(() => p2.m_Etat == 4, 3);
		Step();
		Back();
		True(Landevik.transform.position == new Vector3(1099, 11.4f, 1089) && Text("TexteBordContainer")); // kept on the deck

		GameObject[] pteros = Enumerable.Range(1, 5).Select(i => F("pteroA" + i)).ToArray();
		// Distance taken before the hit, so the flight towards the cage can be measured.
		float d = Dist(pteros[0], InGame.Cage2InGame);
		CB_Tir.CB_Cible = pteros[0]; // a dart hit it (CB_Tir)
		Run(0.5f);
		True(p2.compteurPtero == 1 && pteros[0].GetComponent<GOInfo>().touche && Dist(pteros[0], InGame.Cage2InGame) < d - 5); // counted once, flies to its cage
		// Three more hits, one per frame, make four; the state stays 4 until the fifth.
		for (int i = 1; i < 4; i++) { CB_Tir.CB_Cible = pteros[i]; Step(); }
		Run(0.2f);
		Equal(4, p2.m_Etat);
		// Every node of the helicopter's pose-cage spline is turned to a heading of 60°, which the
		// check below compares against.
		foreach (Transform n in F("SplineHelicoPoseCageP2Noeuds").transform) n.rotation = Quaternion.Euler(0, 60, 0);
		CB_Tir.CB_Cible = pteros[4];
		Run(0.2f);
		Equal(5, p2.compteurPtero);
		Taken("CameraDemoPoseCageP2");
		True(Vector3.Angle(InGame.HelicoInGame.transform.forward, Quaternion.Euler(0, 60, 0) * Vector3.forward) < 1); // heading of the helicopter's spline
		// The recording phase takes over from phase 2.
		Until(() => rec.enabled && !p2.enabled, 3);
		Back();
		Empty(Errors);
	}

	[Fact]
	public void E2_BabyFleesRecordedChaseCatchIsGameOverTrapVineThenFinale()
	{
		World(); Vine();
		ScriptMainPhaseEnregistrement rec = Make<ScriptMainPhaseEnregistrement>("PhaseEnregistrementBB");
		ScriptDemoFuiteBB fuite = Make<ScriptDemoFuiteBB>("DemoFuiteBB");
		ScriptDemoEnregistrementBB enreg = Make<ScriptDemoEnregistrementBB>("DemoEnregistrementBB");
		Make<ScriptDemoDebutPoursuite>("DemoDebutPoursuite");
		GameObject trap = G("TriggerPiege", typeof(TriggerPiege));
		EclairLocalise eclair = Eclair("EclairDemo");
		T("Racine", "RacineDemo", typeof(MeshParticleEmitter), typeof(ParticleRenderer));
		Spline("SplineCameraEnregistrementBB", 6);
		Phase_Finale pf = Off<Phase_Finale>("Phase_Finale");
		Step();
		rec.enabled = true; // ScriptMainPhase_2's hand-over
		Run(0.5f);
		Taken("CameraDemoFuiteBB");
		// Distance taken before the flight; after 1 s at speed 30 the baby should be more than 20
		// units closer.
		float d = Dist(Baby, InGame.CageEnregistrement_BB);
		Run(1);
		True(eclair.enabled && Dist(Baby, InGame.CageEnregistrement_BB) < d - 20); // the lightning; the baby flees at speed 30
		Until(() => !fuite.enabled, 5);
		Back();
		True(Text("TexteEnregistrementBB"));
		Tap("e");
		False(enreg.enabled); // too far from the baby
		// Putting the player on the baby's position brings it close enough for e to work.
		Landevik.transform.position = Baby.transform.position;
		Tap("e");
		Run(3.1f);
		// After 3.1 s the baby's cry has been played and its cri clip is running.
		True(Sounds.Contains("SourceCriBB") && Baby.animation.IsPlaying("cri"));
		Taken("CameraDemoEnregistrementBB");
		Until(() => rec.m_Etat == 3, 4);
		Back();
		True(Text("TexteEcouteMaman") && F("Objectif").GetComponent<MiniMap>().cible == Trex);

		// Only 5 units from the T-rex when the chase starts, so it catches the player at once.
		Landevik.transform.position = Trex.transform.position + new Vector3(5, 0, 0);
		Tap("e");
		Taken("CameraDemoFuiteBB", false);
		True(Text("TexteFuite") && Trex.animation.IsPlaying("Cri") && Sounds.Contains("SourceCriTRex"));
		Until(() => rec.m_Etat == 3, 6); // caught at once: game over, back to the chase start
		True(rec.respawn && CB_LandevikMort.CB_LandevikGameOver && Trex.transform.position == InGame.CageInGame.transform.position);
		Back();
		// Starting 40 units away gives the player room to run.
		Landevik.transform.position = Trex.transform.position + new Vector3(40, 0, 0);
		Tap("e"); // the chase again, without its cut-scene
		True(rec.m_Etat == 4 && Text("TexteFuite"));
		// The trap ignores the player's collider and reacts only to the T-rex's.
		Trigger(trap, "OnTriggerEnter", Landevik.collider);
		Step();
		Equal(4, rec.m_Etat);
		Trigger(trap, "OnTriggerEnter", Trex.collider);
		Run(0.1f);
		// The trap starts the vine animation, hides the chase mesh and plays the music.
		True(F("Anim_liane").GetComponent<TrexLandevikLiane>().enabled && !InGame.TrexInGameMesh.active && Sounds.Contains("SourceMusique"));
		// After the vine sequence, Return hands over to Phase_Finale.
		Run(16);
		Tap("return");
		Until(() => pf.enabled && !rec.enabled, 6);
		Empty(Errors);
	}

	[Fact]
	public void E3_VineCamerasByTimeWaitForReturnThenChaseStart()
	{
		World(); Vine();
		DemoLiane trigger = Make<DemoLiane>("TriggerLiane");
		Step();
		TrexLandevikLiane liane = F("Anim_liane").GetComponent<TrexLandevikLiane>();
		// Staying in the vine trigger sets liane.on.
		Trigger(trigger.gameObject, "OnTriggerStay", Landevik.collider);
		True((bool)liane.on);
		Func<int, bool> cam = i => F("CameraLiane_" + i) != null;
		False(cam(1));
		liane.enabled = true; // the trap's hand-over (ScriptMainPhaseEnregistrement)
		// Camera schedule: CameraLiane_1 by 1 s, CameraLiane_2 in its place by 9 s, still
		// CameraLiane_2 at 29 s.
		Run(1);
		True(cam(1) && !cam(2) && liane.animation.IsPlaying("Anim") && GameObject.FindWithTag("TrexMeshLiane") && !GameObject.FindWithTag("TrexDemo2"));
		Run(8);
		True(!cam(1) && cam(2));
		Run(20);
		True(cam(2) && Text("Text_5") && liane._Etat == 0); // waits for Return
		// Bites are set to 2 so that the reset when the chase starts can be seen.
		CB_DegatCompsognathus.CB_CompteurNombreMorsure = 2;
		Tap("return");
		// Return moves to CameraAnimFin and starts the 2-s Anim on anime_liane.
		True(Cam == "CameraAnimFin" && !cam(2) && !liane.animation.isPlaying && F("anime_liane").animation.IsPlaying("Anim") && GameObject.FindWithTag("TrexDemo2"));
		// 2.1 s outlasts that 2-s clip, after which Anim_liane is gone and DemoDebutFin runs.
		Run(2.1f);
		True(F("DemoDebutFin").GetComponent<DemoDebutFin>().enabled && !F("Anim_liane") && CB_DegatCompsognathus.CB_CompteurNombreMorsure == 0);
		Empty(Errors);
	}

	[Fact]
	public void E4_TreeStruckClickInRoarDodgesMudCostsALifeMissBitesThenDemoFin()
	{
		World();
		foreach (string t in N("TrexDemo2 TrexMeshLiane")) T(t, t);
		// The checkpoint at (100,0,0) is where the final phase places the player.
		T("CheckPoint", "CheckPointTrex").transform.position = new Vector3(100, 0, 0);
		T("TrexCamera", "TrexCam"); T("TrexCamera2", "TrexCam2");
		Animation kati = Clips(G("QTE_TREX_KATI"), "EsquiveAvecChute EsquiveSansChute Croque");
		// With a 50×50 button, a click at +10 on each axis lands inside it.
		CB_Bouton_trex b = Off<CB_Bouton_trex>("BoutonQTE"); b.CB_LargeurBouton = b.CB_HauteurBouton = 50;
		Make<CB_Curseur_trex>("Curseur").pointeurSouris = new Texture2D(1, 1) { name = "curseur" };
		DemoFin fin = Off<DemoFin>("DemoFin");
		Phase_Finale pf = Off<Phase_Finale>("Phase_Finale");
		GameObject mud = G("Boue", typeof(InBoue)), cage = G("CageFinale", typeof(CageFinale));
		ScriptArbre tree = Make<ScriptArbre>("Arbre"); tree.BurnedTxt = new Texture2D(1, 1) { name = "brule" };
		GameObject arbre = G("Arbre/arbre/headusOBJexport1", typeof(MeshRenderer), typeof(MeshParticleEmitter), typeof(ParticleRenderer)), smoke = G("Arbre/arbre/Particle System", typeof(ParticleEmitter));
		R("Arbre/arbre/headusOBJexport"); EclairLocalise foudre = Eclair("Arbre/Foudre"); foudre.enabled = false;
		// The tree stands about 31.6 units from the checkpoint but about 130 from the player's
		// start at the origin.
		arbre.transform.position = new Vector3(130, 10, 0);
		Step();
		False(smoke.active || foudre.enabled); // the player is far from the tree
		InGame.PlaySound("SourceMusique", Landevik, Landevik, 0); // the vine scene's music
		pf.enabled = true; // ScriptMainPhaseEnregistrement's hand-over
		Step();
		True(Text("Text_4") && Drew("curseur") && Landevik.transform.position == new Vector3(100, 0, 0));
		True(foudre.enabled && smoke.active && arbre.particleEmitter.particleCount >= 3 && arbre.renderer.material.mainTexture.name == "brule"); // near: struck
		// The T-rex staying in the final cage triggers a charge; it waits up to 16 s for the
		// button, with Camera_Demo1 on and the player's control off.
		Action charge = () => {
			Trigger(cage, "OnTriggerStay", Trex.collider);
			Until(() => b.enabled, 16);
			True(Cam == "Camera_Demo1" && !Control && Trex.animation.IsPlaying("Cri"));
		};
		Action click = () => { Click(b.CB_PosXBouton + 10, b.CB_PosYBouton + 10); Step(); Until(() => kati.isPlaying, 3); };
		// The fight's state returning to 0 ends one charge and gives the main camera back.
		Action after = () => { Until(() => pf._Etat == 0, 4); Equal("Main Camera", Cam); };

		charge(); click();
		True(kati.IsPlaying("EsquiveSansChute"));
		after();
		Run(15); // out of its cage, it does not charge
		False(b.enabled || tree.gameObject.active);

		// From here the player is in the mud, so a dodge falls and the T-rex loses a life:
		// _TrexVie is 2 afterwards.
		Trigger(mud, "OnTriggerEnter", Landevik.collider);
		charge(); click();
		True(kati.IsPlaying("EsquiveAvecChute"));
		after();
		Equal(2, pf._TrexVie);

		// No click: the bite plays, and game over only comes once the sequence ends, with the
		// music (Sounds was cleared) replayed.
		charge();
		Until(() => kati.isPlaying, 3);
		True(kati.IsPlaying("Croque") && !CB_LandevikMort.CB_LandevikGameOver);
		Sounds.Clear();
		after();
		True(CB_LandevikMort.CB_LandevikGameOver && pf._TrexVie == 2 && Sounds.Contains("SourceMusique"));

		// Two more clicked charges take _TrexVie from 2 to 0, which ends Phase_Finale and starts
		// DemoFin.
		charge(); click(); after();
		charge(); click();
		Until(() => !pf.enabled, 9);
		True(pf._TrexVie == 0 && fin.enabled);
		Empty(Errors);
	}

	[Fact]
	public void E5_ChaseStartThenEndMovieAndBackToMenu()
	{
		World();
		DemoDebutFin debut = Off<DemoDebutFin>("DemoDebutFin");
		DemoFin fin = Off<DemoFin>("DemoFin");
		G("T-rex-KO"); G("PointFinal").transform.position = new Vector3(1315, 1, 1212);
		foreach (string t in N("LandevikMeshMonteeContainer LunettesMeshMonteeContainer SnipeMeshMonteeContainer")) T(t, t); // the finale started from its chapter
		G("DummyEntites/Compso"); G("DummyObjet/Caisse");
		VideoDeFin video = Off<VideoDeFin>("VideoFin");
		// The GUITexture stays off until the video shows.
		video.gameObject.AddComponent<AudioSource>(); video.gameObject.AddComponent<GUITexture>().enabled = false;
		// Placed at (0.5, 0.5) so that the texture's screen rect has a width.
		video.transform.position = new Vector3(0.5f, 0.5f, 0);
		video.MovieSequence = new MovieTexture { name = "fin", audioClip = new AudioClip { name = "musiqueFin" } };
		Step();
		debut.enabled = true; // the vine's hand-over
		Step();
		Taken("CameraDebutFin");
		Until(() => debut.Etat == 1, 2); // the charging T-rex came within 20
		Step();
		Back();

		debut.enabled = false; // ScriptMainPhaseEnregistrement takes it back
		fin.enabled = true; // Phase_Finale's hand-over
		Step();
		Taken("Camera_Demo1");
		// DemoFin ends by enabling the video and switching itself off.
		Until(() => video.enabled, 3);
		True(!fin.enabled && Cam == "Main Camera");
		Step();
		True(video.MovieSequence.isPlaying && video.guiTexture.enabled && video.guiTexture.texture.name == "fin" && video.guiTexture.GetScreenRect().width > 0);
		// The level's objects are destroyed and Son1 stops once the movie plays.
		True(Sounds.Contains("musiqueFin") && !F("DummyObjet/Caisse") && !F("DummyFonctionsInGame") && !F("Son1").audio.isPlaying);
		// No request comes during the first 54 s; scMenu is requested within the next 1.1 s.
		Run(54);
		Empty(LevelRequests); // until the movie's end
		Run(1.1f);
		Contains("scMenu", LevelRequests);
		Empty(Errors);
	}

	/// <summary>
	/// Qc is the chasmosaurus mesh of the QTE and Kati is the player's mesh.
	/// </summary>
	const string Qc = "ChasmosaureQTE/chasmosaure/chasmo", Kati = "Landevik/GRP_LANDEVIK/landevik";
	/// <summary>
	/// The blur is 0.8 during a slow phase and 0 outside it.
	/// </summary>
	static float Blur() { return F("CameraQTE").GetComponent<MotionBlur>().blurAmount; }
	static bool Shown(string path) { return F(path).renderer.enabled; }
	static bool On(string name) { return F(name).camera.enabled; }

	[Fact]
	public void E6_QTELateFailsAndResetsClicksInTimeCaptureThenTrexLevel()
	{
		// E6 builds its own set without World, so it clears these statics itself.
		Player_Controller.CanMove = false; CB_LandevikMort.CB_LandevikGameOver = false;
		T("Main Camera", "MainCamera", typeof(Camera)); G("CameraQTE", typeof(Camera), typeof(MotionBlur));
		Landevik = T("Landevik", "Player", typeof(CharacterController), typeof(AudioSource), typeof(Player_Controller)); Clips(Landevik, "Stand01");
		foreach (string m in N("fusilhypo landevik lunettes")) R("Landevik/GRP_LANDEVIK/" + m);
		// Renderers for the QTE's chasmosaurus, player meshes and four arrows.
		foreach (string m in "chasmosaure/chasmo,landevik/fusilhypo,landevik/landevik 1,landevik/lunettes,fleche1/m_fleche,fleche2/m_fleche 1,fleche3/m_fleche 2,fleche4/m_fleche 3".Split(','))
			R("ChasmosaureQTE/" + m);
		R("Chasmosaure/bone/pelvis"); R("Fleche").AddComponent<CB_ActiveDesactiveMeshQTE>();
		GameObject hud = G("HUD", typeof(CB_HUDGeneral), typeof(Minimap2), typeof(ActiverTexte), typeof(SetTexteEvent));
		hud.GetComponent<ActiverTexte>().enabled = hud.GetComponent<SetTexteEvent>().enabled = false;
		G("Objectif", typeof(MiniMap), typeof(MeshRenderer)); G("ChargementZone3"); G("ZoneChasmo");
		G("Helico", typeof(CB_DeplacementHelico)).GetComponent<CB_DeplacementHelico>().nomCage = "ZoneChasmo";
		// two steps: out-of-phase clips H0..H2, slow phases P0, P1, failures E0, E1
		CB_QTEChasmosaure q = G("QTEChasmo", typeof(Animation), typeof(BoxCollider), typeof(CB_QTEChasmosaure)).GetComponent<CB_QTEChasmosaure>();
		// Seven 1-s clips, so each phase's time limit is one clip length.
		Animation qa = Clips(q.CB_AnimationQTE = G("AnimationQTE"), "H0 H1 H2 P0 P1 E0 E1");
		q.CB_NombresQTE = 2; q.AnimationHorsPhaseQTE = N("H0 H1 H2"); q.AnimationPhaseQTE = N("P0 P1"); q.AnimationEchecQTE = N("E0 E1");
		q.CB_TextureBouton = new GUIContent("qte"); q.CB_Son = Sound(G("SonQTE"), "sonQTE"); q.CB_Music = Sound(G("MusiqueQTE"), "musiqueQTE");
		CB_FinQTE fin = Make<CB_FinQTE>("FinQTE");
		Animation fa = Clips(fin.CB_Anim = G("AnimFin"), "Phase1 Phase2");
		fin.CB_Chasmosaure = R("FinChasmo"); fin.CB_Conteneur = fin.CB_Helico = fin.CB_CableHelico = fin.CB_PaleHelico = R("FinHelico");
		fin.CB_Particle = G("FinParticules", typeof(ParticleEmitter)); fin.CB_HelicoDeleted = G("HelicoSpot"); fin.CB_Cam = G("CameraFin", typeof(Camera));
		fin.CB_Son = Sound(G("SonFin"), "sonFin"); fin.CB_Chargement = new Texture2D(1, 1) { name = "chargement" }; fin.CB_Filtre = new Texture2D(1, 1) { name = "filtre" };
		Step();
		// The QTE meshes and the capture helicopter stay hidden until their phases.
		False(Shown(Qc) || Shown("Fleche") || Shown("FinHelico"));
		Trigger(q.gameObject, "OnTriggerEnter", Landevik.collider);
		// First attempt: the button is drawn but never clicked.
		Until(() => Drew("qte"), 2);
		Until(() => qa.IsPlaying("E0"), 4); // the slow phase ran out
		True(!Drew("qte") && Blur() == 0);
		Until(() => !CB_QTEChasmosaure.CB_QTE_Start, 2);
		// A failure means game over, the main camera back, control back and the player's mesh
		// shown.
		True(CB_LandevikMort.CB_LandevikGameOver && On("Main Camera") && Control && Shown(Kati));
		False(On("CameraQTE") || Shown(Qc) || CB_QTEChasmosaure.CB_ChasmosaureCapture);
		Trigger(q.gameObject, "OnTriggerEnter", Landevik.collider); // starts again from its first step
		Step();
		True(CB_QTEChasmosaure.CB_QTE_Start && Shown(Qc) && Shown("Fleche") && On("CameraQTE") && qa.IsPlaying("H0"));
		False(On("Main Camera") || Shown(Kati) || Control);
		for (int i = 0; i < 2; i++)
		{
			Until(() => Drew("qte"), 3); // the slow phase: a button at a random place
			True(qa.IsPlaying("P" + i) && Blur() == 0.8f);
			Rect r = Host.Drawn.Find(d => d.what == "qte").rect;
			// The button's x stays at least 200 pixels from either edge of the screen.
			InRange(r.x, 200, Screen.width - 200);
			Click(r.x + 10, r.y + 10);
			Step();
			True(!Drew("qte") && Blur() == 0);
		}
		// After both clicks the capture flag comes within 4 s.
		Until(() => CB_QTEChasmosaure.CB_ChasmosaureCapture, 4);
		Step();
		// Capture removes the chasmosaurus, the QTE trigger and the helicopter spot, shows the
		// text and points the objective at ChargementZone3.
		True(!F("Chasmosaure") && !F("QTEChasmo") && !F("HelicoSpot") && Shown(Kati) && hud.GetComponent<SetTexteEvent>().enabled);
		Equal("ChargementZone3", F("Objectif").GetComponent<MiniMap>().cible.name);
		True(fa.IsPlaying("Phase1") && On("CameraFin") && Shown("FinHelico"));
		// Phase2 follows Phase1 and hides FinChasmo.
		Until(() => fa.IsPlaying("Phase2") && !Shown("FinChasmo"), 2);
		Until(() => LevelRequests.Count > 0, 2);
		Equal(new[] { "./scgrpTrex.unity3d" }, LevelRequests); // after Phase2
		True(Drew("chargement") && Drew("filtre") && On("Main Camera") && Control);
		Empty(Errors);
	}

	[Fact]
	public void E7_TriggersLoadChasmoLevelOrNamedScene()
	{
		GameObject js = G("ZoneJS", typeof(Load_Chasmo_JS)), cs = G("ZoneCS", typeof(Load_Chasmo));
		CB_ChargementNiveau n = Make<CB_ChargementNiveau>("ZoneNiveau"); n.CB_SceneACharger = "scTrex";
		Collider player = T("Landevik", "Player", typeof(CharacterController)).collider;
		Step();
		// Two entries into the C# zone request nothing at once.
		Trigger(cs, "OnTriggerEnter", player);
		Trigger(cs, "OnTriggerEnter", player);
		Empty(LevelRequests);
		Trigger(js, "OnTriggerEnter", player);
		Step();
		Trigger(n.gameObject, "OnTriggerEnter", player);
		// After the JS zone and one frame, the list holds two scgrp2 requests ahead of scTrex, the
		// scene named on CB_ChargementNiveau.
		Equal(new[] { "./scgrp2.unity3d", "./scgrp2.unity3d", "scTrex" }, LevelRequests);
		Empty(Errors);
	}
}
