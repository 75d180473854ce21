// Group E: chapter 2 (container, pterosaurs, the baby's cry, the chase, the vine), the final fight, the ending,
// the chasmosaurus QTE and the level triggers, through the scene objects the game's scripts look up.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GroupETests : Scene
{
	GameObject Landevik, Trex, Baby;

	/// <summary>An object at a path of the hierarchy (parents made as needed), with a tag and components.</summary>
	static GameObject G(string path, string tag = null, params Type[] types)
	{
		Transform t = null;
		foreach (string n in path.Split('/'))
		{
			Transform f = t != null ? t.Find(n) : Host.Objects.Where(o => o.transform.parent == null && o.name == n).Select(o => o.transform).FirstOrDefault();
			if (f == null) { f = new GameObject(n).transform; f.parent = t; }
			t = f;
		}
		if (tag != null) t.gameObject.tag = tag;
		foreach (Type ty in types) t.gameObject.AddComponent(ty);
		return t.gameObject;
	}
	static Animation Clips(GameObject g, params string[] names)
	{
		Animation a = g.animation ?? g.AddComponent<Animation>();
		a.playAutomatically = false;
		foreach (string n in names) a.AddClip(new AnimationClip { length = n.EndsWith("~") ? 2f : 1f }, n.TrimEnd('~'));
		return a;
	}
	static AudioSource Sound(GameObject g, string clip)
	{
		AudioSource s = g.audio ?? g.AddComponent<AudioSource>();
		s.playOnAwake = false; s.clip = new AudioClip { name = clip };
		return s;
	}
	static void Spline(string name, float duration)
	{
		SplineController c = G(name, null, typeof(SplineInterpolator), typeof(SplineController)).GetComponent<SplineController>();
		c.enabled = false; c.Duration = duration; c.SplineRoot = G(name + "Noeuds");
		G(name + "Noeuds/A"); G(name + "Noeuds/B").transform.position = new Vector3(10, 0, 0);
	}
	static EclairLocalise Eclair(string path)
	{
		EclairLocalise e = G(path, null, typeof(EclairLocalise)).GetComponent<EclairLocalise>();
		e.CB_Eclair = G(path + "/Eclair", null, typeof(MeshRenderer)); e.CB_Nuage = G(path + "/Nuage", null, typeof(MeshRenderer));
		e.CB_Flash = G(path + "/Flash", null, typeof(Light)); e.CB_Material = new[] { new Material(), new Material() };
		return e;
	}
	static void Until(Func<bool> done, float seconds = 30)
	{
		for (float t = 0; !done(); t += 1f / 60) { Assert.True(t < seconds, "timed out " + Dbg()); Host.Step(); }
	}
	static string Dbg() { var pf = GameObject.Find("Phase_Finale")?.GetComponent<Phase_Finale>(); var q = GameObject.Find("QTEChasmo")?.GetComponent<CB_QTEChasmosaure>();
		return (pf != null ? pf._Etat + " " + pf._TrexDansCage + " " + pf._isInCage + " " + pf._TrexVie + " " + GameObject.Find("TREX").transform.position + " " + GameObject.Find("Camera_Demo1")?.transform.position : "") + (q != null ? string.Join(",", typeof(CB_QTEChasmosaure).GetFields(System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).Select(f => f.Name + "=" + f.GetValue(q))) + string.Join(",", q.CB_AnimationQTE.animation.Cast<AnimationState>().Where(a => a.enabled).Select(a => a.name + a.time + "/" + a.speed)) : "") + string.Join("|", Host.Errors); }
	static bool Text(string n) { return GameObject.Find(n).GetComponent<SetTexteEvent>().enabled; }
	static float Dist(GameObject a, GameObject b) { return Vector3.Distance(a.transform.position, b.transform.position); }
	static Component Of(string obj, string type) { return GameObject.Find(obj).GetComponent(type); }

	/// <summary>Cut-scene: its camera is the only one on, the HUD is off, and (mostly) the player's control.</summary>
	void Taken(string cam, bool control = true)
	{
		Assert.Equal(cam, InGame.CurrentCamera.name);
		Assert.Null(GameObject.Find("Main Camera"));
		Assert.False(InGame.HUD.active);
		if (control) Assert.False(Landevik.GetComponent<Player_Controller>().enabled);
	}
	void Back()
	{
		Assert.Equal("Main Camera", InGame.CurrentCamera.name);
		Assert.True(InGame.HUD.active && Landevik.GetComponent<Player_Controller>().enabled);
	}

	/// <summary>The chapter-2 scene's shared objects, as InGame (on DummyFonctionsInGame) caches them.</summary>
	void World()
	{
		Player_Controller.CanMove = false; CB_LandevikMort.CB_LandevikGameOver = false; CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0; CB_Tir.CB_Cible = null;
		GameObject main = G("DummyCamera/Main Camera", "MainCamera", typeof(Camera));
		foreach (string c in new[] { "CameraDemoContainerPteroP2", "CameraDemoMonteeContainerP2", "CameraDemoShootPteroP2", "CameraDemoPoseCageP2", "CameraDemoFuiteBB", "CameraDemoEnregistrementBB", "CameraAnimFin", "CameraDebutFin", "Camera_Demo1" })
			G("DummyCamera/" + c, null, typeof(Camera), typeof(GOInfo));
		foreach (string s in new[] { "Son1", "Son2", "SonPluie", "SourceCriBB", "SourceCriTRex", "SourceMusique" }) Sound(G("DummyAudio/" + s), s);
		G("HUD", null, typeof(CB_HUDGeneral), typeof(Minimap2)); G("Objectif", null, typeof(MiniMap), typeof(MeshRenderer));
		foreach (string t in new[] { "TexteAtterrissage", "TexteMonteeContainer", "TexteBordContainer", "TexteEnregistrementBB", "TexteEcouteMaman", "TexteFuite", "Text_4", "Text_5" })
			G("DummyText/" + t, null, typeof(SetTexteEvent)).GetComponent<SetTexteEvent>().enabled = false;
		Landevik = G("Landevik", "Player", typeof(CharacterController), typeof(Player_Controller), typeof(CB_ModeVision), typeof(CB_Tir));
		Sound(Landevik, "pas"); Clips(Landevik, "Stand01", "Stand02", "Stand04");
		CB_DegatCompsognathus d = Landevik.AddComponent<CB_DegatCompsognathus>(); d.CB_MaxDegat = 5; d.CB_TextureDegat = new Texture2D[5];
		G("Landevik/GRP_LANDEVIK/landevik", "KatiMesh", typeof(MeshRenderer)); G("Landevik/GRP_LANDEVIK/lunettes", "LunetteMesh", typeof(MeshRenderer));
		G("Landevik/GRP_LANDEVIK/fusilhypo", "fusilMesh", typeof(MeshRenderer));
		main.AddComponent<Player_Camera>().PlayerTarget = Landevik;
		Sound(G("HelicoInGame"), "helico"); G("HelicoSpline"); G("StartPos"); G("ListenerArene", null, typeof(AudioListener)); Sound(G("Pluie", "PluieLandevik"), "pluie");
		Trex = G("TREX", "TREX", typeof(GOInfo), typeof(BoxCollider)); Sound(Trex, "rugissement"); Clips(Trex, "Course", "Marche", "Cri~", "CroqueSurPlace");
		G("TREX/Mesh", "TrexMesh");
		Baby = G("BabyTRex", null, typeof(GOInfo)); Clips(Baby, "cri", "marche");
		foreach (string c in new[] { "Cage", "CageBB", "CageA", "CagePteroAttaque", "CageCombatFinal", "CageBrachio", "CageEnregistrementBB", "CagePoursuiteLandevik" })
			G(c, null, typeof(SphereCollider)).GetComponent<SphereCollider>().radius = 50;
		GameObject.Find("CageA").transform.position = new Vector3(0, 300, 0);
		GameObject.Find("CageEnregistrementBB").transform.position = new Vector3(700, 101, 900);
		G("Ptero"); G("Brachio");
		for (int i = 1; i <= 5; i++) G("PteroAttaque/pteroA" + i, null, typeof(GOInfo));
		for (int i = 1; i <= 3; i++) G("PfBrachio" + i, null, typeof(GOInfo));
		Clips(G("ContainerArmature"), "MonteeContainer");
		G("DummyFonctionsInGame", null, typeof(InGame));
	}

	/// <summary>The vine part: the demo meshes, the vine's cameras and animations, the chase start.</summary>
	void Vine()
	{
		foreach (string t in new[] { "TrexDemo2", "TrexMeshLiane", "LandevikMeshLiane", "ContenerMeshLiane", "Liane_1Mesh", "Liane_2Mesh", "Liane_3Mesh" }) G(t, t);
		for (int i = 1; i <= 5; i++) G("CameraLiane_" + i, null, typeof(Camera));
		G("TroncArene"); Clips(G("anime_liane"), "Anim~");
		Clips(G("Anim_liane", null, typeof(TrexLandevikLiane)), "Anim").GetComponent<TrexLandevikLiane>().enabled = false;
		G("DemoDebutFin", null, typeof(DemoDebutFin)).GetComponent<DemoDebutFin>().enabled = false;
	}

	[Fact]
	public void E1_ContainerLadderFlightFivePterosShotCageDroppedThenTheRecordingPhase()
	{
		World();
		ScriptMainPhase_2 p2 = Make<ScriptMainPhase_2>("Phase_2");
		GameObject box = G("TriggerContainerPteroP2", null, typeof(ScriptTriggerContainerPteroP2)), ladder = G("TriggerEchelleContainerP2", null, typeof(ScriptTriggerEchelleContainerP2));
		ScriptDemoContainerPteroP2 d1 = Make<ScriptDemoContainerPteroP2>("DemoContainerPteroP2");
		Make<ScriptDemoMonteeContainerP2>("DemoMonteeContainerP2"); Make<ScriptDemoShootPteroP2>("DemoShootPteroP2"); Make<ScriptDemoPoseCageP2>("DemoPoseCageP2");
		foreach (string s in new[] { "SplineCameraContainerPteroBB", "SplineCameraShootPteroP2", "SplineHelicoShootPteroP2", "SplineCameraPoseCageP2", "SplineHelicoPoseCageP2" }) Spline(s, 2);
		foreach (string t in new[] { "LandevikMeshMonteeContainer", "LunettesMeshMonteeContainer", "SnipeMeshMonteeContainer" }) G(t, t);
		G("FumiParticule", null, typeof(EllipsoidParticleEmitter));
		ScriptMainPhaseEnregistrement rec = Make<ScriptMainPhaseEnregistrement>("PhaseEnregistrementBB");
		Host.Step();
		p2.enabled = true; // Phase_1's hand-over
		Host.Run(0.2f);
		Assert.True(Text("TexteAtterrissage"));
		Assert.Equal(InGame.HelicoInGame, GameObject.Find("Objectif").GetComponent<MiniMap>().cible);
		Host.Trigger(box, "OnTriggerEnter", Landevik.collider);
		Host.Run(0.2f);
		Taken("CameraDemoContainerPteroP2");
		Until(() => !d1.enabled);
		Back();
		Assert.True(Text("TexteMonteeContainer"));
		Tap("e"); // not at the ladder
		Assert.Equal(1, p2.m_Etat);
		Host.Trigger(ladder, "OnTriggerStay", Landevik.collider);
		Tap("e");
		Taken("CameraDemoMonteeContainerP2");
		Assert.NotNull(GameObject.FindWithTag("SnipeMeshMonteeContainer"));
		Assert.True(InGame.ContainerInGame.animation.IsPlaying("MonteeContainer"));
		CB_DegatCompsognathus.CB_CompteurNombreMorsure = 2;
		Until(() => p2.m_Etat == 3, 5);
		Assert.Equal(0, CB_DegatCompsognathus.CB_CompteurNombreMorsure);
		Assert.Null(GameObject.FindWithTag("SnipeMeshMonteeContainer"));
		Host.Step();
		Taken("CameraDemoShootPteroP2");
		Until(() => p2.m_Etat == 4, 3);
		Host.Step();
		Back();
		Assert.Equal(new Vector3(1099, 11.4f, 1089), Landevik.transform.position); // kept on the container's deck
		Assert.True(Text("TexteBordContainer"));

		GameObject[] pteros = Enumerable.Range(1, 5).Select(i => GameObject.Find("pteroA" + i)).ToArray();
		float d = Dist(pteros[0], InGame.Cage2InGame);
		CB_Tir.CB_Cible = pteros[0]; // a dart hit it (CB_Tir)
		Host.Run(0.5f);
		Assert.Equal(1, p2.compteurPtero);
		Assert.True(pteros[0].GetComponent<GOInfo>().touche);
		Assert.True(Dist(pteros[0], InGame.Cage2InGame) < d - 5); // flies to its cage
		for (int i = 1; i < 4; i++) { CB_Tir.CB_Cible = pteros[i]; Host.Step(); }
		Host.Run(0.2f);
		Assert.Equal(4, p2.m_Etat);
		CB_Tir.CB_Cible = pteros[4];
		Host.Run(0.2f);
		Assert.Equal(5, p2.compteurPtero);
		Taken("CameraDemoPoseCageP2");
		Until(() => rec.enabled, 3);
		Assert.False(p2.enabled);
		Back();
		Assert.Equal(new Vector3(864.8f, 58, 1079.8f), Landevik.transform.position);
		Assert.True(InGame.LandevikInGameMesh.active);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void E2_BabyFleesIsRecordedChaseCatchIsGameOverTrapStartsTheVineThenPhaseFinale()
	{
		World(); Vine();
		ScriptMainPhaseEnregistrement rec = Make<ScriptMainPhaseEnregistrement>("PhaseEnregistrementBB");
		ScriptDemoFuiteBB fuite = Make<ScriptDemoFuiteBB>("DemoFuiteBB");
		ScriptDemoEnregistrementBB enreg = Make<ScriptDemoEnregistrementBB>("DemoEnregistrementBB");
		Make<ScriptDemoDebutPoursuite>("DemoDebutPoursuite");
		GameObject trap = G("TriggerPiege", null, typeof(TriggerPiege));
		EclairLocalise eclair = Eclair("EclairDemo");
		G("Racine", "RacineDemo", typeof(MeshParticleEmitter), typeof(ParticleRenderer));
		Spline("SplineCameraEnregistrementBB", 6);
		Phase_Finale pf = Make<Phase_Finale>("Phase_Finale"); pf.enabled = false;
		Host.Step();
		rec.enabled = true; // ScriptMainPhase_2's hand-over
		Host.Run(0.5f);
		Taken("CameraDemoFuiteBB");
		Assert.True(eclair.enabled && GameObject.FindWithTag("RacineDemo").GetComponent<ParticleRenderer>().enabled);
		float d = Dist(Baby, InGame.CageEnregistrement_BB);
		Host.Run(1);
		Assert.True(Dist(Baby, InGame.CageEnregistrement_BB) < d - 20); // flees at speed 30
		Until(() => !fuite.enabled, 5);
		Back();
		Assert.True(Text("TexteEnregistrementBB"));
		Tap("e"); // too far from the baby
		Assert.False(enreg.enabled);
		Landevik.transform.position = Baby.transform.position;
		Tap("e");
		Host.Run(3.1f);
		Assert.Contains("SourceCriBB", Host.Sounds);
		Assert.True(Baby.animation.IsPlaying("cri"));
		Taken("CameraDemoEnregistrementBB");
		Until(() => rec.m_Etat == 3, 4);
		Back();
		Assert.True(Text("TexteEcouteMaman"));
		Assert.Equal(Trex, GameObject.Find("Objectif").GetComponent<MiniMap>().cible);

		Landevik.transform.position = Trex.transform.position + new Vector3(5, 0, 0);
		Tap("e");
		Taken("CameraDemoFuiteBB", false);
		Assert.True(Text("TexteFuite") && Trex.animation.IsPlaying("Cri"));
		Assert.Contains("SourceCriTRex", Host.Sounds);
		Until(() => rec.m_Etat == 3, 6); // caught at once: game over, back to the chase start
		Assert.True(rec.respawn && CB_LandevikMort.CB_LandevikGameOver);
		Assert.Equal(InGame.CageInGame.transform.position, Trex.transform.position);
		Back();
		Landevik.transform.position = Trex.transform.position + new Vector3(40, 0, 0);
		Tap("e"); // the chase again, without its cut-scene
		Assert.Equal(4, rec.m_Etat);
		Assert.True(Text("TexteFuite"));
		Host.Trigger(trap, "OnTriggerEnter", Landevik.collider);
		Host.Step();
		Assert.Equal(4, rec.m_Etat);
		Host.Trigger(trap, "OnTriggerEnter", Trex.collider);
		Host.Run(0.1f);
		Assert.True(GameObject.Find("Anim_liane").GetComponent<TrexLandevikLiane>().enabled);
		Assert.Contains("SourceMusique", Host.Sounds);
		Assert.False(InGame.TrexInGameMesh.active);
		Host.Run(16);
		Tap("return");
		Until(() => pf.enabled, 6);
		Assert.False(rec.enabled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void E3_VineCutSceneRunsItsCamerasByTimeWaitsForReturnThenTheChaseStart()
	{
		World(); Vine();
		DemoLiane trigger = Make<DemoLiane>("TriggerLiane");
		Host.Step();
		TrexLandevikLiane liane = GameObject.Find("Anim_liane").GetComponent<TrexLandevikLiane>();
		Host.Trigger(trigger.gameObject, "OnTriggerStay", Landevik.collider);
		Assert.True((bool)liane.on);
		Func<int, bool> cam = i => GameObject.Find("CameraLiane_" + i) != null;
		Assert.False(cam(1));
		liane.enabled = true; // the trap's hand-over (ScriptMainPhaseEnregistrement)
		Host.Run(1);
		Assert.True(cam(1) && !cam(2) && liane.animation.IsPlaying("Anim"));
		Assert.NotNull(GameObject.FindWithTag("TrexMeshLiane"));
		Assert.Null(GameObject.FindWithTag("TrexDemo2"));
		Host.Run(8);
		Assert.True(!cam(1) && cam(2));
		Host.Run(20);
		Assert.True(cam(2) && Text("Text_5"));
		Assert.Equal(0, liane._Etat); // waits for Return
		CB_DegatCompsognathus.CB_CompteurNombreMorsure = 2;
		Tap("return");
		Assert.Equal("CameraAnimFin", InGame.CurrentCamera.name);
		Assert.True(!cam(2) && !liane.animation.isPlaying && GameObject.Find("anime_liane").animation.IsPlaying("Anim"));
		Assert.NotNull(GameObject.FindWithTag("TrexDemo2"));
		Host.Run(2.1f);
		Assert.True(((Behaviour)Of("DemoDebutFin", "DemoDebutFin")).enabled);
		Assert.Null(GameObject.Find("Anim_liane"));
		Assert.Equal(0, CB_DegatCompsognathus.CB_CompteurNombreMorsure);
		Assert.Empty(Host.Errors);
	}

	Phase_Finale Arena()
	{
		World();
		foreach (string t in new[] { "TrexDemo2", "TrexMeshLiane" }) G(t, t);
		G("CheckPoint", "CheckPointTrex").transform.position = new Vector3(100, 0, 0);
		G("TrexCamera", "TrexCam"); G("TrexCamera2", "TrexCam2");
		Clips(G("QTE_TREX_KATI"), "EsquiveAvecChute", "EsquiveSansChute", "Croque");
		CB_Bouton_trex b = Make<CB_Bouton_trex>("BoutonQTE"); b.enabled = false; b.CB_LargeurBouton = b.CB_HauteurBouton = 50;
		Make<CB_Curseur_trex>("Curseur").pointeurSouris = new Texture2D(1, 1) { name = "curseur" };
		Make<DemoFin>("DemoFin").enabled = false;
		Phase_Finale pf = Make<Phase_Finale>("Phase_Finale"); pf.enabled = false;
		return pf;
	}

	[Fact]
	public void E4_TrexChargesClickDuringRoarDodgesMudCostsALifeMissBitesNoLivesStartsDemoFin()
	{
		Phase_Finale pf = Arena();
		GameObject mud = G("Boue", null, typeof(InBoue)), cage = G("CageFinale", null, typeof(CageFinale));
		Animation kati = GameObject.Find("QTE_TREX_KATI").animation;
		CB_Bouton_trex b = GameObject.Find("BoutonQTE").GetComponent<CB_Bouton_trex>();
		Host.Step();
		InGame.PlaySound("SourceMusique", Landevik, Landevik, 0); // the vine scene's music
		pf.enabled = true; // ScriptMainPhaseEnregistrement's hand-over
		Host.Step();
		Assert.True(Text("Text_4") && Drew("curseur"));
		Assert.Equal(new Vector3(100, 0, 0), Landevik.transform.position);
		Action charge = () => {
			Host.Trigger(cage, "OnTriggerStay", Trex.collider);
			Until(() => b.enabled, 16);
			Assert.Equal("Camera_Demo1", InGame.CurrentCamera.name);
			Assert.False(Landevik.GetComponent<Player_Controller>().enabled);
			Assert.True(Trex.animation.IsPlaying("Cri"));
		};
		Action click = () => { Host.Click(b.CB_PosXBouton + 10, b.CB_PosYBouton + 10); Host.Step(); };
		Action after = () => { Until(() => pf._Etat == 0, 4); Assert.Equal("Main Camera", InGame.CurrentCamera.name); };

		charge(); click();
		Until(() => kati.isPlaying, 3);
		Assert.True(kati.IsPlaying("EsquiveSansChute"));
		after();
		Assert.Equal(3, pf._TrexVie);
		Host.Run(15); // out of its cage, it does not charge
		Assert.False(b.enabled);

		Host.Trigger(mud, "OnTriggerEnter", Landevik.collider);
		charge(); click();
		Until(() => kati.isPlaying, 3);
		Assert.True(kati.IsPlaying("EsquiveAvecChute"));
		after();
		Assert.Equal(2, pf._TrexVie);

		charge();
		Until(() => kati.isPlaying, 3);
		Assert.True(kati.IsPlaying("Croque"));
		Assert.False(CB_LandevikMort.CB_LandevikGameOver);
		Host.Sounds.Clear();
		after();
		Assert.True(CB_LandevikMort.CB_LandevikGameOver);
		Assert.Contains("SourceMusique", Host.Sounds);
		Assert.Equal(2, pf._TrexVie);

		charge(); click(); after();
		charge(); click();
		Until(() => !pf.enabled, 9);
		Assert.Equal(0, pf._TrexVie);
		Assert.True(GameObject.Find("DemoFin").GetComponent<DemoFin>().enabled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void E4_TreeIsStruckWhenThePlayerComesNearBurnsSmokesThenGoes()
	{
		World();
		ScriptArbre tree = Make<ScriptArbre>("Arbre");
		tree.BurnedTxt = new Texture2D(1, 1) { name = "brule" };
		GameObject arbre = G("Arbre/arbre/headusOBJexport1", null, typeof(MeshRenderer), typeof(MeshParticleEmitter), typeof(ParticleRenderer));
		G("Arbre/arbre/headusOBJexport", null, typeof(MeshRenderer));
		GameObject smoke = G("Arbre/arbre/Particle System", null, typeof(ParticleEmitter));
		EclairLocalise foudre = Eclair("Arbre/Foudre"); foudre.enabled = false;
		arbre.transform.position = new Vector3(200, 10, 0);
		Host.Step();
		Assert.False(smoke.active);
		Assert.Equal(new Vector3(200, 9, 0), foudre.transform.position);
		Host.Run(1);
		Assert.False(foudre.enabled);
		Landevik.transform.position = new Vector3(150, 10, 0);
		Host.Step();
		Assert.True(foudre.enabled && smoke.active);
		Assert.Equal("brule", arbre.renderer.material.mainTexture.name);
		Assert.True(arbre.particleEmitter.particleCount >= 3);
		Host.Run(17.8f);
		Assert.True(tree.gameObject.active);
		Host.Run(0.3f);
		Assert.False(tree.gameObject.active);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void E5_ChaseStartThenTheEndingPlaysTheEndMovieAndGoesBackToTheMenu()
	{
		World();
		DemoDebutFin debut = Make<DemoDebutFin>("DemoDebutFin"); debut.enabled = false;
		DemoFin fin = Make<DemoFin>("DemoFin"); fin.enabled = false;
		G("T-rex-KO"); G("PointFinal").transform.position = new Vector3(1315, 1, 1212);
		foreach (string t in new[] { "LandevikMeshMonteeContainer", "LunettesMeshMonteeContainer", "SnipeMeshMonteeContainer" }) G(t, t); // the finale started from its chapter
		G("DummyEntites/Compso"); G("DummyObjet/Caisse");
		VideoDeFin video = Make<VideoDeFin>("VideoFin"); video.enabled = false;
		video.gameObject.AddComponent<GUITexture>().enabled = false; Sound(video.gameObject, "rien");
		video.transform.position = new Vector3(0.5f, 0.5f, 0);
		video.MovieSequence = new MovieTexture { name = "fin", audioClip = new AudioClip { name = "musiqueFin" } };
		Host.Step();
		debut.enabled = true; // the vine's hand-over
		Host.Step();
		Taken("CameraDebutFin");
		Assert.True(Trex.animation.IsPlaying("Course"));
		Until(() => debut.Etat == 1, 2);
		Host.Step();
		Back();
		Assert.InRange(Dist(Landevik, Trex), 19, 21);

		debut.enabled = false; // ScriptMainPhaseEnregistrement takes it back
		fin.enabled = true; // Phase_Finale's hand-over
		Host.Step();
		Taken("Camera_Demo1");
		Assert.True(Landevik.animation.IsPlaying("Stand02"));
		Until(() => video.enabled, 3);
		Assert.False(fin.enabled);
		Assert.Equal("Main Camera", InGame.CurrentCamera.name);
		Host.Step();
		Assert.True(video.MovieSequence.isPlaying && video.guiTexture.enabled);
		Assert.Equal("fin", video.guiTexture.texture.name);
		Assert.True(video.guiTexture.GetScreenRect().width > 0);
		Assert.Contains("musiqueFin", Host.Sounds);
		Assert.Null(GameObject.Find("DummyObjet/Caisse"));
		Assert.Null(GameObject.Find("DummyFonctionsInGame"));
		Assert.False(GameObject.Find("Son1").audio.isPlaying);
		Host.Run(54);
		Assert.Empty(Host.LevelRequests);
		Host.Run(1.1f);
		Assert.Contains("scMenu", Host.LevelRequests);
		Assert.Empty(Host.Errors);
	}

	CB_QTEChasmosaure Chasmo()
	{
		Player_Controller.CanMove = false; CB_LandevikMort.CB_LandevikGameOver = false;
		G("Main Camera", "MainCamera", typeof(Camera)); G("CameraQTE", null, typeof(Camera), typeof(MotionBlur));
		Landevik = G("Landevik", "Player", typeof(CharacterController), typeof(Player_Controller)); Sound(Landevik, "pas"); Clips(Landevik, "Stand01");
		foreach (string m in new[] { "Landevik/GRP_LANDEVIK/fusilhypo", "Landevik/GRP_LANDEVIK/landevik", "Landevik/GRP_LANDEVIK/lunettes", "Chasmosaure/bone/pelvis",
			"ChasmosaureQTE/chasmosaure/chasmo", "ChasmosaureQTE/landevik/fusilhypo", "ChasmosaureQTE/landevik/landevik 1", "ChasmosaureQTE/landevik/lunettes",
			"ChasmosaureQTE/fleche1/m_fleche", "ChasmosaureQTE/fleche2/m_fleche 1", "ChasmosaureQTE/fleche3/m_fleche 2", "ChasmosaureQTE/fleche4/m_fleche 3" }) G(m, null, typeof(MeshRenderer));
		GameObject hud = G("HUD", null, typeof(CB_HUDGeneral), typeof(Minimap2), typeof(ActiverTexte), typeof(SetTexteEvent));
		hud.GetComponent<ActiverTexte>().enabled = hud.GetComponent<SetTexteEvent>().enabled = false;
		G("Objectif", null, typeof(MiniMap), typeof(MeshRenderer)); G("ChargementZone3"); G("ZoneChasmo");
		G("Helico", null, typeof(CB_DeplacementHelico)).GetComponent<CB_DeplacementHelico>().nomCage = "ZoneChasmo";
		G("Fleche", null, typeof(MeshRenderer), typeof(CB_ActiveDesactiveMeshQTE));
		CB_QTEChasmosaure q = G("QTEChasmo", null, typeof(Animation), typeof(BoxCollider), typeof(CB_QTEChasmosaure)).GetComponent<CB_QTEChasmosaure>();
		q.CB_AnimationQTE = G("AnimationQTE"); Clips(q.CB_AnimationQTE, "H0", "H1", "H2", "P0", "P1", "E0", "E1");
		q.CB_NombresQTE = 2; q.AnimationHorsPhaseQTE = new[] { "H0", "H1", "H2" }; q.AnimationPhaseQTE = new[] { "P0", "P1" }; q.AnimationEchecQTE = new[] { "E0", "E1" };
		q.CB_TextureBouton = new GUIContent("qte"); q.CB_Son = Sound(G("SonQTE"), "sonQTE"); q.CB_Music = Sound(G("MusiqueQTE"), "musiqueQTE");
		return q;
	}
	static float Blur() { return GameObject.Find("CameraQTE").GetComponent<MotionBlur>().blurAmount; }
	static bool Shown(string path) { return GameObject.Find(path).renderer.enabled; }

	[Fact]
	public void E6_QTEStepsClickedInTimeCaptureTheChasmosaurusThenCaptureSceneLoadsTheTrexLevel()
	{
		CB_QTEChasmosaure q = Chasmo();
		CB_FinQTE fin = Make<CB_FinQTE>("FinQTE");
		fin.CB_Anim = G("AnimFin"); Clips(fin.CB_Anim, "Phase1", "Phase2");
		fin.CB_Chasmosaure = G("FinChasmo", null, typeof(MeshRenderer)); fin.CB_Conteneur = G("FinConteneur", null, typeof(MeshRenderer));
		fin.CB_Helico = G("FinHelico", null, typeof(MeshRenderer)); fin.CB_CableHelico = G("FinCable", null, typeof(MeshRenderer));
		fin.CB_PaleHelico = G("FinPales", null, typeof(MeshRenderer)); fin.CB_Particle = G("FinParticules", null, typeof(ParticleEmitter));
		fin.CB_HelicoDeleted = G("HelicoSpot"); fin.CB_Cam = G("CameraFin", null, typeof(Camera)); fin.CB_Son = Sound(G("SonFin"), "sonFin");
		fin.CB_Chargement = new Texture2D(1, 1) { name = "chargement" }; fin.CB_Filtre = new Texture2D(1, 1) { name = "filtre" };
		Host.Step();
		Assert.False(Shown("ChasmosaureQTE/chasmosaure/chasmo") || Shown("Fleche") || fin.CB_Helico.renderer.enabled);
		Host.Trigger(q.gameObject, "OnTriggerEnter", Landevik.collider);
		Host.Step();
		Assert.True(CB_QTEChasmosaure.CB_QTE_Start && Shown("ChasmosaureQTE/chasmosaure/chasmo") && Shown("Fleche"));
		Assert.False(GameObject.Find("Main Camera").camera.enabled || Shown("Landevik/GRP_LANDEVIK/landevik") || Landevik.GetComponent<Player_Controller>().enabled);
		Assert.True(GameObject.Find("CameraQTE").camera.enabled && q.CB_AnimationQTE.animation.IsPlaying("H0"));
		Assert.Contains("musiqueQTE", Host.Sounds);
		for (int i = 0; i < 2; i++)
		{
			Until(() => Drew("qte"), 3); // the slow phase: a button at a random place
			Assert.True(q.CB_AnimationQTE.animation.IsPlaying("P" + i) && Blur() == 0.8f);
			Rect r = Host.Drawn.Find(d => d.what == "qte").rect;
			Assert.InRange(r.x, 200, Screen.width - 200);
			Host.Click(r.x + 10, r.y + 10);
			Host.Step();
			Assert.False(Drew("qte"));
			Assert.Equal(0f, Blur());
		}
		Until(() => CB_QTEChasmosaure.CB_ChasmosaureCapture, 4);
		Host.Step();
		Assert.Null(GameObject.Find("Chasmosaure"));
		Assert.Null(GameObject.Find("QTEChasmo"));
		Assert.True(Shown("Landevik/GRP_LANDEVIK/landevik") && GameObject.Find("HUD").GetComponent<SetTexteEvent>().enabled);
		Assert.Equal("ChargementZone3", GameObject.Find("Objectif").GetComponent<MiniMap>().cible.name);
		Assert.True(fin.CB_Anim.animation.IsPlaying("Phase1") && fin.CB_Cam.camera.enabled && fin.CB_Helico.renderer.enabled);
		Assert.Null(GameObject.Find("HelicoSpot"));
		Until(() => fin.CB_Anim.animation.IsPlaying("Phase2"), 2);
		Assert.False(fin.CB_Chasmosaure.renderer.enabled);
		Until(() => Host.LevelRequests.Count > 0, 2);
		Assert.Equal(new[] { "./scgrpTrex.unity3d" }, Host.LevelRequests);
		Assert.True(Drew("chargement") && Drew("filtre"));
		Assert.True(GameObject.Find("Main Camera").camera.enabled && Landevik.GetComponent<Player_Controller>().enabled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void E6_TooLateFailsToGameOverAndTheQTEStartsAgainFromItsFirstStep()
	{
		CB_QTEChasmosaure q = Chasmo();
		Host.Step();
		Host.Trigger(q.gameObject, "OnTriggerEnter", Landevik.collider);
		Until(() => Drew("qte"), 2);
		Until(() => q.CB_AnimationQTE.animation.IsPlaying("E0"), 4); // the slow phase ran out
		Assert.False(Drew("qte"));
		Assert.Equal(0f, Blur());
		Until(() => !CB_QTEChasmosaure.CB_QTE_Start, 2);
		Assert.True(CB_LandevikMort.CB_LandevikGameOver);
		Assert.True(GameObject.Find("Main Camera").camera.enabled && Landevik.GetComponent<Player_Controller>().enabled && Shown("Landevik/GRP_LANDEVIK/landevik"));
		Assert.False(GameObject.Find("CameraQTE").camera.enabled || Shown("ChasmosaureQTE/chasmosaure/chasmo"));
		Assert.False(CB_QTEChasmosaure.CB_ChasmosaureCapture);
		Host.Trigger(q.gameObject, "OnTriggerEnter", Landevik.collider);
		Host.Step();
		Assert.True(q.CB_AnimationQTE.animation.IsPlaying("H0"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void E7_LevelTriggersAskForTheChasmosaurusLevelOrTheNamedScene()
	{
		GameObject js = G("ZoneJS", null, typeof(Load_Chasmo_JS)), cs = G("ZoneCS", null, typeof(Load_Chasmo));
		CB_ChargementNiveau n = Make<CB_ChargementNiveau>("ZoneNiveau"); n.CB_SceneACharger = "scTrex";
		GameObject player = G("Landevik", "Player", typeof(CharacterController));
		Host.Step();
		Host.Trigger(cs, "OnTriggerEnter", player.collider);
		Assert.Equal(new[] { "./scgrp2.unity3d" }, Host.LevelRequests);
		Host.Trigger(js, "OnTriggerEnter", player.collider);
		Host.Step();
		Assert.Equal(new[] { "./scgrp2.unity3d", "./scgrp2.unity3d" }, Host.LevelRequests);
		Host.Trigger(n.gameObject, "OnTriggerEnter", player.collider);
		Assert.Equal("scTrex", Host.LevelRequests.Last());
		Assert.Empty(Host.Errors);
	}
}
