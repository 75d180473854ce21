// Group F: the first prototype flow (zones, radio, helicopter, cage, cry, liana, trap) and the arena room.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its own scene with the helpers below, then drives it through Host with steps,
/// timed runs, clicks, keys and trigger calls. It then checks object state, played sounds and level
/// requests, and most tests end by requiring Host.Errors to be empty.
/// </summary>
public class GroupFTests : Scene
{
	/// <summary>
	/// Proto, Liane, Trap or Arena fill these handles, so a test must call its builder before
	/// reading them; Liane and Arena each create a new player in P.
	/// </summary>
	GameObject P, Heli, Cont, CamAtt, CamExp, CamMontee, CamPose, Maman, Baby;
	ScriptEnregistrement E;

	/// <summary>
	/// The scripts and tests find objects by these names and tags, so a change of spelling here
	/// breaks their lookups.
	/// </summary>
	static GameObject Go(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		GameObject g = new GameObject(name); g.transform.position = V(x, y, z); g.tag = tag; return g;
	}
	static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }
	static GameObject Named(string n) { return GameObject.Find(n); }
	/// <summary>
	/// The enabled flag lets a scene start with a component switched off, so a test can later see
	/// whether a script turned it on, as On does for SetTexteEvent.
	/// </summary>
	static T Add<T>(GameObject g, bool on = true) where T : Behaviour { T c = g.AddComponent<T>(); c.enabled = on; return c; }
	/// <summary>
	/// Allows 0.01 units for positions that come out of float maths; on failure the message shows
	/// both vectors.
	/// </summary>
	static void Near(Vector3 a, Vector3 b) { Assert.True(Vector3.Distance(a, b) < 0.01f, a + " != " + b); }
	/// <summary>
	/// Calls OnTriggerEnter on g with who's collider, as a physics contact would.
	/// </summary>
	static void Enter(GameObject g, GameObject who) { Host.Trigger(g, "OnTriggerEnter", who.collider); }
	/// <summary>
	/// Each name gets its own 1-second clip, so scripts can play it by name and tests can ask
	/// IsPlaying.
	/// </summary>
	static Animation Anim(GameObject g, params string[] clips)
	{
		Animation a = g.AddComponent<Animation>();
		foreach (string c in clips) a.AddClip(new AnimationClip { length = 1f }, c);
		return a;
	}
	// a path object with the spline pair, off until a script turns it on; its nodes below a root
	static GameObject Path(string name, float secs, params Vector3[] nodes)
	{
		// The nodes become children of "<name>Nodes", named n0, n1 and so on in the order given;
		// for example, AtterrissagePath gets AtterrissagePathNodes with three children.
		GameObject root = Go(name + "Nodes"), g = Go(name);
		for (int i = 0; i < nodes.Length; i++) { GameObject n = Go("n" + i); n.transform.position = nodes[i]; n.transform.parent = root.transform; }
		// The path object starts on its first node, for example (0, 200, 0) for AtterrissagePath;
		// Duration holds the whole run in seconds.
		g.transform.position = nodes[0];
		SplineController c = Add<SplineController>(g, false); c.SplineRoot = root; c.Duration = secs;
		Add<SplineInterpolator>(g, false);
		return g;
	}

	// the prototype level: the player Landevik (recorder, radio, glasses), HUD, texts, helicopter, paths, cameras, triggers
	void Proto()
	{
		// These static flags outlive a single test, so every build resets them before any script
		// runs.
		CB_ModeVision.CB_ModeShootActive = false; CB_ModeVision.booleenTRex = false;
		GameObject hud = Go("HUD"); Add<CB_HUDGeneral>(hud, false); Add<Minimap2>(hud, false);
		P = Go("Landevik", 0, 0, 0, "Player"); P.AddComponent<CharacterController>();
		// Phase -1 means no zone has been reached yet; F1 expects entering TriggerEntreeZone to
		// move it to 0.
		E = P.AddComponent<ScriptEnregistrement>(); E.phaseDeJeu = -1;
		P.AddComponent<ScriptContactHelico>(); P.AddComponent<ScriptPoseLunettes>(); Add<CB_Tir>(P, false);
		Go("kati", 0, 0, 0, "KatiMesh"); Go("lunette", 0, 0, 0, "LunetteMesh"); Go("fusil", 0, 0, 0, "fusilMesh");
		// DummyTexte1 to DummyTexte4 start switched off, and F2 expects text n to be on in phase
		// n−1 with the previous text off.
		for (int i = 1; i <= 4; i++) Add<SetTexteEvent>(Go("DummyTexte" + i), false);
		Go("Objectif").AddComponent<MiniMap>().gameObject.AddComponent<MeshRenderer>();
		// Objectif_2, _3 and _4 sit at (20,0,20), (30,0,30) and (40,0,40), and the minimap target
		// is expected to step through them as the phase rises (F1, F5, F6).
		for (int i = 2; i <= 4; i++) Go("Objectif_" + i, i * 10, 0, i * 10);
		GameObject centre = Go("DummyCentrePhase2", 300, 0, 300);
		// CagePromenade starts off, with DummyCentrePhase2 (300, 0, 300) as its centre; F5 expects
		// the baby at that same point in phase 2.
		Maman = Go("MamanTRex", 0, 0, 110); Add<CagePromenade>(Maman, false).centre = centre; Maman.AddComponent<ComeToMe>();
		Baby = Go("BabyTRex", 50, 0, 0);
		Go("containerPos"); Go("Conteneur seul");
		// The container starts far off, so a test can tell when a path has carried it, for example
		// to (200, 100, 0), the last node of AtterrissagePath, in F3.
		Cont = Go("PrefabHelicoContainer", 500, 100, 500);
		Go("HelicoPath", 0, 50, 0);
		Path("AtterrissagePath", 4, V(0, 200, 0), V(100, 150, 0), V(200, 100, 0));
		CamAtt = Go("CameraAtterrissage"); CamAtt.AddComponent<ScriptCameraAtterrissage>();
		Heli = Go("helico", 0, 80, 0); Heli.AddComponent<helicosp>().camAtterrissage = CamAtt;
		CamExp = Go("CameraHelicoExploration"); CamExp.AddComponent<ScriptCameraExploration>();
		CamMontee = Go("CameraMonteeContainer"); CamMontee.AddComponent<ScriptCameraMonteeContainer>();
		Anim(Go("PfMonteeContainer"), "idle");
		// DecollagePath ends at (0, 300, 400), where F4 expects the container after take-off and
		// the player 7 units above it.
		Path("DecollagePath", 4, V(0, 100, 0), V(0, 300, 400));
		GameObject montee = Go("TriggerMonteeHelico"); montee.AddComponent<ScriptMonteeHelico>(); Add<SetTexteEvent>(montee, false);
		CamPose = Go("CameraPoseCage"); CamPose.AddComponent<ScriptCameraPoseCage>();
		Path("PoseCagePath", 4, V(0, 150, 0), V(600, 80, 600));
		Go("ObjectifPiege", 700, 20, 700);
		Go("TriggerPoseCage").AddComponent<ScriptPoseCage>().CameraPoseCage = CamPose;
		GameObject expl = Go("TriggerExploration"); expl.AddComponent<ScriptTriggerExploration>().camHelico = CamExp;
		Add<SetTexteEvent>(expl, false); Add<ActiverTexteEvent>(expl, false);
		// This is the only SetTexteEvent in Proto that starts enabled.
		GameObject zone = Go("TriggerEntreeZone"); zone.AddComponent<ScriptTriggerEntreeZone>(); zone.AddComponent<ScriptEntreeZone>(); Add<SetTexteEvent>(zone);
	}

	/// <summary>
	/// Tells whether the named object's SetTexteEvent is switched on; F2 uses it to follow which
	/// radio text shows.
	/// </summary>
	static bool On(string text) { return Named(text).GetComponent<SetTexteEvent>().enabled; }

	[Fact]
	public void F1_ZonesSetPhaseAimMinimapFlyCamera10s()
	{
		Proto(); Host.Step();
		Assert.False(CamExp.active);
		// Entering the zone is expected to move the phase from -1 to 0.
		Enter(Named("TriggerEntreeZone"), P);
		Assert.Equal(0, E.phaseDeJeu);
		Host.Run(1);
		Enter(Named("TriggerExploration"), P);
		// The exploration trigger aims the minimap at Objectif_2 and turns on the helicopter
		// exploration camera.
		Assert.Equal("Objectif_2", Named("Objectif").GetComponent<MiniMap>().cible.name);
		Assert.True(CamExp.active);
		// After 5 s the flyover camera is still on and the phase still 0; after 10.1 s in all, the
		// camera is off and the phase is 1.
		Host.Run(5);
		Near(V(0, 15, -33), CamExp.transform.position); // helicopter on HelicoPath (0,50,0), mother (0,0,110)
		Assert.Equal(0, E.phaseDeJeu);
		Host.Run(5.1f);
		Assert.False(CamExp.active); Assert.Equal(1, E.phaseDeJeu);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F2_RadioTextsFollowPhaseReturnHidesPhase1OrdersLanding()
	{
		Proto();
		// F2 sets the phase directly and takes one step after each change, so each assertion sees
		// the reaction to that change alone.
		E.phaseDeJeu = 0; Host.Step();
		Assert.True(On("DummyTexte1"));
		E.phaseDeJeu = 1; Host.Step();
		Assert.False(On("DummyTexte1")); Assert.True(On("DummyTexte2"));
		// Phase 1 is also expected to mark the radio contact, start the landing and point the HUD
		// minimap at AtterrissagePath.
		Assert.True(P.GetComponent<ScriptContactHelico>().isContacted);
		Assert.True(Heli.GetComponent<helicosp>().atterrissage);
		Assert.Equal("AtterrissagePath", Named("HUD").GetComponent<Minimap2>().objectif.name);
		E.phaseDeJeu = 2; Host.Step();
		Assert.True(On("DummyTexte3")); Assert.False(On("DummyTexte2"));
		E.phaseDeJeu = 3; Host.Step();
		Assert.True(On("DummyTexte4")); Assert.False(On("DummyTexte3"));
		// The return key is expected to hide the phase-3 text.
		Tap("return");
		Assert.False(On("DummyTexte4")); Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F3_HelicoBroughtFollowsPlayerLandsWithCamera10s()
	{
		Proto();
		P.transform.position = V(10, 0, 0);
		GameObject group = Go("Helicos"); group.AddComponent<helico>();
		// The helicopter starts inactive under a "Helicos" object that carries helico. After one
		// step it is active at the player's (10,0,0), and one step later it is at HelicoPath's
		// (0,50,0).
		Heli.transform.parent = group.transform; Heli.active = false;
		Go("HelicoSplines"); Host.Step();
		Assert.True(Heli.active);
		Assert.Equal(V(10, 0, 0), Heli.transform.position); Host.Step();
		Assert.Equal(V(0, 50, 0), Heli.transform.position);
		// Moving the player by (5,0,3) moves the helicopter by the same amount: (0,50,0) + (5,0,3)
		// = (5,50,3).
		P.transform.position = V(15, 0, 3); Host.Step();
		Assert.Equal(V(5, 50, 3), Heli.transform.position);
		E.phaseDeJeu = 1; Host.Step();
		Assert.True(CamAtt.active);
		// Five seconds into the landing, the helicopter is at the origin and the container at the
		// end of AtterrissagePath. The landing camera still shows at 9.5 s and is off by 10.5 s.
		Host.Run(5);
		Assert.Equal(V(0, 0, 0), Heli.transform.position);
		Assert.Equal(V(200, 100, 0), Cont.transform.position);
		Host.Run(4.5f);
		Assert.True(CamAtt.active);
		Host.Run(1);
		Assert.False(CamAtt.active);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F4_BoardingAfterContactTakeOffCarriesPlayer()
	{
		Proto();
		GameObject trig = Named("TriggerMonteeHelico"); Host.Step();
		// Before phase 1 the boarding trigger does nothing. After contact it turns on the boarding
		// camera and clears the T-rex ammunition flag.
		Enter(trig, P);
		Assert.False(CamMontee.active);
		E.phaseDeJeu = 1; Host.Step();
		Enter(trig, P);
		Assert.True(CamMontee.active); Assert.False(P.GetComponent<CB_Tir>().booleenMunitionTRex); Host.Step();
		GameObject pf = Named("PfMonteeContainer");
		Assert.Equal(1237.14f, pf.transform.position.x);
		// Five seconds later the boarding camera is off, take-off has begun, helicosp is disabled
		// and the T-rex vision flag is set. Another 4.5 s on, the container stands at
		// DecollagePath's end.
		Host.Run(5);
		Assert.False(CamMontee.active);
		Assert.True(trig.GetComponent<ScriptMonteeHelico>().decollage);
		Assert.False(Heli.GetComponent<helicosp>().enabled); Assert.True(CB_ModeVision.booleenTRex);
		Host.Run(4.5f);
		Assert.Equal(V(0, 300, 400), Cont.transform.position);
		Assert.Equal(V(0, 307, 400), P.transform.position);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F5_FivePterosaursPhase2RideSetDownAtTrap()
	{
		Proto();
		ScriptPoseCage pose = Named("TriggerPoseCage").GetComponent<ScriptPoseCage>();
		E.phaseDeJeu = 1; Host.Step();
		// The pterosaur counter is set straight to 5; the rules test below sets 4 to show that a
		// lower count does not advance the phase.
		pose.compteurPtero = 5;
		Enter(pose.gameObject, P);
		Assert.False(Heli.GetComponent<helicosp>().atterrissage); Host.Step();
		Assert.Equal(2, E.phaseDeJeu); Assert.True(CamPose.active);
		Assert.Equal("Objectif_3", Named("Objectif").GetComponent<MiniMap>().cible.name);
		Assert.Equal(V(300, 0, 300), Baby.transform.position);
		Assert.Equal("BabyTRex", Named("TriggerExploration").GetComponent<ActiverTexteEvent>().Objectif);
		// After 2 s the player rides 7 units above the container, the same offset as in F4.
		Host.Run(2);
		Assert.Equal(Cont.transform.position + V(0, 7, 0), P.transform.position);
		Host.Run(3);
		// (700, 30, 700) is ObjectifPiege's (700, 20, 700) raised by 10.
		Assert.Equal(V(700, 30, 700), P.transform.position);
		Assert.False(CamPose.active); Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Adds a baby with a 5 s cry delay and sets phase 2, so the tests run 5.1 s to get past the
	/// first cry.
	/// </summary>
	void CryingBaby()
	{
		ScriptCriBaby b = Baby.AddComponent<ScriptCriBaby>(); b.cri = new AudioClip { name = "cri" }; b.delaiCri = 5;
		Add<CagePromenade>(Baby, false).centre = Named("DummyCentrePhase2"); Anim(Baby, "cri", "marche");
		E.phaseDeJeu = 2;
	}

	[Fact]
	public void F6_ClickRecordsCryNextClickPlaysMotherComes()
	{
		Proto(); CryingBaby();
		GameObject roger = Go("Roger"); roger.AddComponent<RogerSound>().cri = new AudioClip { name = "roger" };
		Host.Run(5.1f);
		Assert.True(Baby.GetComponent<ScriptCriBaby>().entrainDeCrier);
		Assert.Single(Host.Sounds, "cri");
		// The first click records the cry: phase 3, estEnregistre 1, the minimap on Objectif_4,
		// and no extra cry sound.
		Host.Click(10, 10); Host.Step();
		Assert.Equal(3, E.phaseDeJeu); Assert.Equal(1, E.estEnregistre);
		Assert.Equal("Objectif_4", Named("Objectif").GetComponent<MiniMap>().cible.name);
		Assert.Single(Host.Sounds, "cri");
		// The second click plays the recording, giving a second "cri", and enables ComeToMe. After
		// 1 s the mother has moved from z 110 to below z 50.
		Host.Click(10, 10); Host.Step();
		Assert.Equal(2, Host.Sounds.Count(s => s == "cri")); Assert.True(Maman.GetComponent<ComeToMe>().enabled);
		Host.Run(1);
		Assert.True(Maman.transform.position.z < 50);
		// The Roger trigger is expected to leave "roger" as the last sound played.
		Enter(roger, P);
		Assert.Equal("roger", Host.Sounds.Last()); Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Liane sets these: the liana, its bone chain and the rope head.
	/// </summary>
	GameObject Liana, Bones, Head;

	// a liana on a 2 s spline, its camera, bones (Rename) and head (rope); the player who grabs it
	T Liane<T>(string name, string head) where T : MonoBehaviour
	{
		// Liane builds its own player with a "liane" clip, so F7 and Trap use it without Proto.
		P = Go("Landevik", 0, 0, 0, "Player"); P.AddComponent<CharacterController>(); Anim(P, "liane");
		Go("CamLiane");
		Bones = Go("Bones"); Bones.AddComponent<Rename>();
		GameObject root = Go("root"); root.transform.parent = Bones.transform;
		foreach (string b in new[] { "b0", "b1", "b2" }) Go(b).transform.parent = root.transform;
		// The head stands 30 units above the liana, at (0, 40, 0), and carries the rope script
		// whose LineRenderer the tests read.
		Head = Go(head, 0, 40, 0); Head.AddComponent<ropeliane>();
		GameObject nodes = Go("LianeNodes");
		// The spline nodes are (0,10,0), (10,10,0) and (20,10,0), run over 2 s. F7 expects the
		// liana above x 5 after 1 s and back below x 5 after 2.1 s.
		foreach (int i in new[] { 0, 1, 2 }) { GameObject n = Go("n" + i, i * 10, 10, 0); n.transform.parent = nodes.transform; }
		Liana = Go(name, 0, 10, 0);
		T l = Liana.AddComponent<T>();
		// dynamic lets one builder set the same three fields on both liane666 and liane; a field
		// name that does not exist fails only at run time.
		dynamic d = l; d.Nom_cam = "CamLiane"; d.Nom_liane = "Bones"; d.Nom_teteliane = head;
		Liana.AddComponent<SplineController>().SplineRoot = nodes; Liana.GetComponent<SplineController>().Duration = 2;
		Add<SplineInterpolator>(Liana, false); Liana.AddComponent<MeshRenderer>();
		return l;
	}
	/// <summary>
	/// Keeps "a" pressed while sending OnTriggerStay with the player's collider; the key stays down
	/// until a test calls Input.Release.
	/// </summary>
	void Grab() { Input.Press("a"); Host.Trigger(Liana, "OnTriggerStay", P.collider); }

	[Fact]
	public void F7_HoldASwingsReleaseDropsEndRestarts()
	{
		liane666 l = Liane<liane666>("Liane2", "teteliane2");
		GameObject test = Go("TriggerAnim"); test.AddComponent<ScriptTestAnimLiane>();
		Anim(Go("scene_contrex_test1"), "animLiane"); Camera one = Add<Camera>(Go("CameraONE"), false); Host.Step();
		// After the first step, CamLiane is expected to be gone from the scene.
		Assert.Null(Named("CamLiane"));
		Grab();
		// Grabbing turns the liana on, hides its mesh and plays the player's "liane" clip.
		Assert.True(l.IsOn); Assert.False(Liana.renderer.enabled);
		Assert.True(P.animation.IsPlaying("liane"));
		Host.Run(1);
		// One step later the player is expected at the liana's position, while the rope's second
		// point still holds the player's position from before that step.
		Vector3 at = Liana.transform.position, was = P.transform.position; Host.Step();
		Near(at, P.transform.position);
		Assert.True(at.x > 5);
		Near(was, Head.GetComponent<LineRenderer>().positions[1]); // the rope's Update runs before the liana's
		Host.Run(1.1f);
		// After 2.1 s the bones under root are expected in reverse order: b2, b1, b0.
		Assert.Equal(new[] { "b2", "b1", "b0" }, Bones.transform.Find("root").Cast<Transform>().Select(t => t.name));
		Assert.False(Liana.GetComponent<SplineInterpolator>().IsStopped);
		Assert.True(Liana.transform.position.x < 5);
		// On release the player stays where dropped, the liana returns to (0, 10, 0) and the rope
		// targets the liana again.
		Input.Release("a"); Host.Step();
		Vector3 dropped = P.transform.position;
		Host.Run(0.5f);
		Assert.False(l.IsOn); Assert.Equal(dropped, P.transform.position);
		Assert.Equal(V(0, 10, 0), Liana.transform.position);
		Assert.Same(Liana.transform, Head.GetComponent<ropeliane>().target);
		// TriggerAnim is expected to play animLiane on scene_contrex_test1 and enable CameraONE.
		Enter(test, P);
		Assert.True(Named("scene_contrex_test1").animation.IsPlaying("animLiane"));
		Assert.True(one.enabled); Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Gives each marker its own position so F8 can tell the moves apart: container to
	/// containerPos, mother to Cache, then player to RespKaty and mother to RespTrex.
	/// </summary>
	AnimPiegeTrex Trap()
	{
		Liane<liane>("Tarzan", "teteliane");
		AnimPiegeTrex t = Liana.AddComponent<AnimPiegeTrex>();
		E = P.AddComponent<ScriptEnregistrement>(); E.phaseDeJeu = 3;
		Maman = Go("MamanTRex", 0, 0, 10); Maman.AddComponent<ComeToMe>();
		Anim(Go("container_trex"), "demo");
		Go("containerPos", 0, 50, 0); Go("Cache", -999, 0, 0); Go("RespKaty", 1, 2, 3); Go("RespTrex", 4, 5, 6); Go("camcont", 0, 0, 0, "CamCont");
		return t;
	}

	[Fact]
	public void F8_LianaNearMotherDropsContainerThenPutBack()
	{
		AnimPiegeTrex t = Trap();
		GameObject cont = Named("container_trex"); Host.Step();
		Assert.False(cont.active); Assert.False(t.Cam.active);
		// One grab near the mother finishes the trap at once: phase 4, the container shown at
		// containerPos, the mother at Cache and the trap camera on.
		Grab(); Host.Step();
		Assert.True(t.done); Assert.Equal(4, E.phaseDeJeu);
		Assert.True(cont.active);
		Assert.Equal(V(0, 50, 0), cont.transform.position);
		Assert.Equal(V(-999, 0, 0), Maman.transform.position);
		Assert.True(t.Cam.active);
		// After 1.1 s the player and mother are at their respawn points, the camera and liana are
		// off, and the rope has lost its LineRenderer and target.
		Host.Run(1.1f);
		Assert.Equal(V(1, 2, 3), P.transform.position);
		Assert.Equal(V(4, 5, 6), Maman.transform.position);
		Assert.False(t.Cam.active); Assert.False(Liana.active);
		Assert.Null(Head.GetComponent<LineRenderer>()); Assert.Null(Head.GetComponent<ropeliane>().target);
		Assert.Empty(Host.Errors);
	}

	GameObject Trex, Cam;

	static GameObject Find(string tag) { return GameObject.FindWithTag(tag); }
	/// <summary>
	/// Adds a SkinnedMeshRenderer to a tagged object, for the meshes the arena scripts look up by
	/// tag.
	/// </summary>
	static void Skin(string name, string tag) { Go(name, 0, 0, 0, tag).AddComponent<SkinnedMeshRenderer>(); }

	// the arena room: trigger, T-rex, player, cameras, demo meshes, three rock bases
	void Arena(bool dodge)
	{
		// The static game-over flag outlives a test, so it is reset here. dodge sets Esquive.on:
		// the rockfall test passes true and the charge test passes false.
		CB_LandevikMort.CB_LandevikGameOver = false;
		GameObject arena = Go("Arene", 0, 0, 0, "Arene"); arena.AddComponent<IsIn>(); Add<AudioSource>(arena, false).clip = new AudioClip { name = "arene" };
		P = Go("Landevik", 0, 0, 0, "Player"); P.AddComponent<CharacterController>(); P.AddComponent<AudioSource>(); Anim(P, "esquive_2");
		P.AddComponent<Player_Controller>(); P.AddComponent<IsAlive>(); P.AddComponent<Esquive>().on = dodge;
		Trex = Go("TREX", 0, 0, 100, "TREX");
		Anim(Trex, "Course", "Course_Croque", "Marche", "Marche_Regard_Gauche", "Course_Croque_Chute");
		Trex.AddComponent<Charge>(); Trex.AddComponent<Attaque>(); Trex.AddComponent<Replacement>(); Trex.AddComponent<SmoothLookAt>().target = P.transform; Trex.AddComponent<TrexLife>();
		Cam = Go("Camera", 0, 10, -20, "MainCamera"); Cam.AddComponent<Camera>(); Cam.AddComponent<Player_Camera>().PlayerTarget = P; Cam.AddComponent<SmoothLookAt>().target = Trex.transform;
		Go("CameraDemo").AddComponent<CamDemo>();
		GameObject qte = Go("QTE_TREX_KATI"); qte.AddComponent<QTE_Trex>(); Anim(qte, "Croque", "Esquive");
		Skin("kati", "KatiMesh"); Skin("lunette", "LunetteMesh"); Skin("fusil", "fusilMesh"); Skin("trex", "TrexMesh");
		Skin("dtrex", "DemoMeshTrex"); Skin("dkati", "DemoMeshKati"); Skin("dlunette", "DemoMeshLunette"); Skin("dfusil", "DemoMeshFusil");
		Add<CB_Bouton_trex>(Go("BouleQTE", 0, 0, 0, "BouleQTE"), false);
		Add<SplineInterpolator>(Go("TrexPath", 0, 0, 0, "TrexPath"));
		Go("Retour", 0, 0, 0, "Retour"); Go("Respawn", -50, 0, 0);
		Anim(Go("Eboulis", 0, 0, 0, "ebouli"), "chute");
		Go("CamEboulis", 0, 0, 0, "Cam").AddComponent<GestionCam>().rate = 3;
		for (int i = 1; i <= 3; i++)
		{
			// Base i sits at x = 200·i with its camera and rock as children. For i = 1: base
			// (200,0,0), CamEbouli1 (200,20,-20), Ebouli1 (200,30,0) and Resp1 (200,0,-30), the
			// values the rockfall test checks.
			GameObject b = Go("base" + i, 200 * i, 0, 0, "base" + i); b.AddComponent<BaseOn>();
			Go("CamEbouli" + i, 200 * i, 20, -20).transform.parent = b.transform; Go("Ebouli" + i, 200 * i, 30, 0).transform.parent = b.transform;
			Go("Resp" + i, 200 * i, 0, -30);
		}
	}

	[Fact]
	public void F9_ChargeBiteRespawnWalkBackChargeAgain()
	{
		Arena(false);
		Charge c = Trex.GetComponent<Charge>(); Host.Step();
		Assert.DoesNotContain("arene", Host.Sounds);
		Enter(Named("Arene"), P);
		// Entering the arena counts the player in and starts the "arene" music.
		Assert.Equal(1, Named("Arene").GetComponent<IsIn>().PlayerIn); Assert.Contains("arene", Host.Sounds); // the arena music
		// The charge starts between 4.9 s and 5.1 s after entry, while Retour stays at the T-rex's
		// start, (0, 0, 100).
		Host.Run(4.9f);
		Assert.False(c.on);
		Assert.Equal(V(0, 0, 100), GameObject.FindWithTag("Retour").transform.position);
		Host.Run(0.2f);
		// During the charge the player camera is off, the main camera looks at the T-rex, and the
		// player's turn speed is 0.
		Assert.True(c.on); Assert.False(Cam.GetComponent<Player_Camera>().enabled);
		Assert.True(Cam.GetComponent<SmoothLookAt>().on);
		Assert.Equal(0, P.GetComponent<Player_Controller>().SpeedTurn);
		// Three seconds later the bite has landed: the QTE is shown, Charge is disabled, the
		// player is at Respawn's x of -50, game over is flagged and life reads 5.
		Host.Run(3);
		Assert.True(Named("QTE_TREX_KATI").active); Assert.False(c.enabled);
		Assert.Equal(-50, P.transform.position.x); // at Respawn (then falls with the controller's gravity)
		Assert.True(CB_LandevikMort.CB_LandevikGameOver); Assert.Equal(5, P.GetComponent<IsAlive>().vie);
		// Within 5.5 s the QTE object is gone and the player camera is back. After 8 s more, the
		// T-rex is near z 100 with the next charge due within 20 s.
		Host.Run(5.5f);
		Assert.Null(Named("QTE_TREX_KATI")); Assert.True(Cam.GetComponent<Player_Camera>().enabled);
		Host.Run(8);
		Assert.True(c.enabled); Assert.False(c.on);
		Assert.True(Trex.transform.position.z > 98); Assert.InRange(c.nexxtime, Time.time, Time.time + 20);
		// Runs to 0.1 s past nexxtime, by which time the charge is on again.
		Host.Run(c.nexxtime - Time.time + 0.1f);
		Assert.True(c.on); Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F9_RockBaseRockfallLosesLifeZeroScMovie()
	{
		Arena(true);
		TrexLife life = Trex.GetComponent<TrexLife>();
		// The player and the T-rex are placed in line with base1 at x = 200, 100 units apart.
		P.transform.position = V(200, 0, 0);
		Trex.transform.position = V(200, 0, 100); Host.Step();
		Assert.Null(Find("ebouli"));
		Enter(Named("Arene"), P);
		Host.Run(5.1f);
		Assert.True(Trex.GetComponent<Charge>().on); Assert.False(Trex.GetComponent<Attaque>().on);
		Host.Run(2);
		// Two seconds into the charge, the rockfall camera is on at CamEbouli1's point and the
		// player stands at Resp1.
		Assert.True(Find("Cam").GetComponent<GestionCam>().on);
		Assert.Equal(V(200, 20, -20), Find("Cam").transform.position);
		Assert.Equal(V(200, 0, -30), P.transform.position);
		Host.Run(1);
		// One second later the T-rex has 2 lives and the rock plays "chute". After 2 s more the
		// T-rex is walking back and the rockfall camera is gone.
		Assert.Equal(2, life.vie); Assert.True(Find("ebouli").animation.IsPlaying("chute"));
		Host.Run(2);
		Assert.True(Trex.GetComponent<Replacement>().on); Assert.Null(Find("Cam"));
		Assert.Empty(Host.LevelRequests);
		// No level is requested until the T-rex's life reaches 0; then the game ends and scMovie
		// is requested.
		life.vie = 0; Host.Step();
		Assert.Equal(true, life.JeuFini); Assert.Contains("scMovie", Host.LevelRequests);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F9_FollowAndLookAtCamerasTrackTargets()
	{
		// The target stands at (0, 0, 50), turned to face +x.
		GameObject t = Go("target", 0, 0, 50);
		t.transform.eulerAngles = V(0, 90, 0);
		GameObject follow = Go("follow"); follow.AddComponent<SmoothFollow>().target = t.transform;
		GameObject look = Go("look", 10, 0, 0); SmoothLookAt la = look.AddComponent<SmoothLookAt>(); la.target = t.transform; la.on = true;
		GameObject me = Go("me"); FollowMe f = me.AddComponent<FollowMe>(); f.target = t.transform; f.on = true; f.fSpeed = 20;
		GameObject parent = Go("parent", 5, 5, 5); GameObject child = Go("child", 8, 8, 8); child.transform.parent = parent.transform; child.AddComponent<Refreshpos>();
		Host.Run(3);
		// SmoothFollow ends 10 units behind the target along −x and 5 units up: (−10, 5, 50).
		Assert.True(Vector3.Distance(V(-10, 5, 50), follow.transform.position) < 0.1f);
		Assert.True(Vector3.Angle(look.transform.forward, t.transform.position - look.transform.position) < 1);
		// FollowMe ends within about 1 unit of the target. Refreshpos leaves the child at (5, 8,
		// 5): x and z from its parent (5, 5, 5), and y kept from (8, 8, 8).
		Assert.True(Vector3.Distance(me.transform.position, t.transform.position) < 1.01f);
		Near(V(5, 8, 5), child.transform.position);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F4_F5_F6_Rules_FarClickFourPterosaursDistantPNothing_OldTimer10s()
	{
		Proto(); CryingBaby();
		ScriptPoseCage pose = Named("TriggerPoseCage").GetComponent<ScriptPoseCage>();
		GameObject old = Go("AnimMontee"); old.AddComponent<ScriptAnimeMonteeContainer>();
		// With the baby 90 units from the player, a click records nothing; at 50 units it records.
		Baby.transform.position = V(90, 0, 0);
		Host.Run(5.1f);
		Assert.False(old.active);
		Assert.True(Baby.GetComponent<ScriptCriBaby>().entrainDeCrier);
		Host.Click(10, 10); Host.Step();
		Assert.Equal(0, E.estEnregistre);
		Baby.transform.position = V(50, 0, 0); Host.Click(10, 10); Host.Step();
		Assert.Equal(1, E.estEnregistre);
		// Pressing p with the mother at z 130 leaves the recorder on; at z 110 it disables the
		// recorder and enables ComeToMe.
		Maman.transform.position = V(0, 0, 130); Tap("p");
		Assert.True(E.enabled);
		Maman.transform.position = V(0, 0, 110); Tap("p");
		Assert.False(E.enabled); Assert.True(Maman.GetComponent<ComeToMe>().enabled);
		E.phaseDeJeu = 1; Host.Step();
		// With only 4 pterosaurs the phase stays at 1. AnimMontee is hidden again between 9.9 s
		// and 10.1 s, and take-off is flagged.
		old.active = true; pose.compteurPtero = 4; Enter(pose.gameObject, P);
		Host.Run(9.9f);
		Assert.Equal(1, E.phaseDeJeu); Assert.True(old.active);
		Host.Run(0.2f);
		Assert.False(old.active);
		Assert.True(Named("TriggerMonteeHelico").GetComponent<ScriptMonteeHelico>().decollage);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F9_Rules_NearFarArenaLifeZeroRespawnReleve()
	{
		Arena(false);
		// NewBehaviourScript gives the player a life counter, and the "respawn"-tagged point sits
		// at (7, 0, 7).
		NewBehaviourScript n = P.AddComponent<NewBehaviourScript>();
		Go("resp", 7, 0, 7, "respawn");
		Trex.animation.AddClip(new AnimationClip { length = 2f }, "Chute");
		// Releve uses rate 4 and a 2 s Chute clip on the T-rex.
		Releve r = Trex.AddComponent<Releve>(); r.rate = 4; Host.Step();
		// With the player at the origin the charge is on; moving the player to (100, 0, 100) turns
		// it off.
		Assert.True(Trex.GetComponent<Charge>().on);
		P.transform.position = V(100, 0, 100); Host.Step();
		Assert.False(Trex.GetComponent<Charge>().on);
		// A life of 0 puts the player at the respawn point.
		n.vie = 0; Host.Step();
		Assert.Equal(V(7, 0, 7), P.transform.position);
		// Turning Releve on plays Chute backwards, at speed −1. A second later the speed is 1
		// again and Replacement is on.
		r.on = true; Host.Step();
		Assert.True(Trex.animation.IsPlaying("Chute")); Assert.Equal(-1, Trex.animation["Chute"].speed);
		Host.Run(1);
		Assert.True(Trex.GetComponent<Replacement>().on); Assert.Equal(1, Trex.animation["Chute"].speed);
	}
}

