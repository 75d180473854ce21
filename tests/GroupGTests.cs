// Group G: the laboratory (003_Assets), through the scene objects each job looks up.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using GP = GamePinceScript;

/// <summary>
/// Each test builds only the lab objects its scripts look up by name or tag and resets the static
/// flags those scripts share. It then drives time, input and triggers through Host and checks
/// objects, drawn GUI, sounds and level requests.
/// </summary>
public class GroupGTests : Scene
{
	/// <summary>
	/// Creates a tagged object at (x, y, z); R adds a MeshRenderer for scripts that swap materials
	/// or toggle renderers.
	/// </summary>
	static GameObject O(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged") { GameObject g = new GameObject(name) { tag = tag }; g.transform.position = new Vector3(x, y, z); return g; }
	static GameObject R(string name, float x = 0, float y = 0, float z = 0) { GameObject g = O(name, x, y, z); g.AddComponent<MeshRenderer>(); return g; }
	static T W<T>(GameObject g) where T : Component { return g.AddComponent<T>(); }
	/// <summary>
	/// With playAutomatically off, a clip plays only when a script starts it, so IsPlaying shows
	/// what the scripts did.
	/// </summary>
	static Animation A(GameObject g, params string[] clips)
	{
		Animation a = g.AddComponent<Animation>();
		a.playAutomatically = false;
		foreach (string c in clips) a.AddClip(new AnimationClip { length = 1f }, c);
		return a;
	}
	/// <summary>
	/// The source does not play on awake; a null clip name leaves it without a clip.
	/// </summary>
	static AudioSource S(GameObject g, string clip = null) { AudioSource s = g.AddComponent<AudioSource>(); s.playOnAwake = false; s.clip = C(clip); return s; }
	/// <summary>
	/// Every clip made here lasts 1 s.
	/// </summary>
	static AudioClip C(string name) { return name == null ? null : new AudioClip { name = name, length = 1f }; }
	static Material[] M(params string[] names) { return names.Select(n => new Material { name = n }).ToArray(); }
	static Texture2D T(string name) { return new Texture2D(1, 1) { name = name }; }
	/// <summary>
	/// Reads x,z pairs at height y: Points(5, 4, 4, 6, 4) gives P0 at (4,5,4) and P1 at (6,5,4). An
	/// odd last value is dropped by the integer division.
	/// </summary>
	static GameObject[] Points(float y, params float[] xz) { return Enumerable.Range(0, xz.Length / 2).Select(i => O("P" + i, xz[2 * i], y, xz[2 * i + 1])).ToArray(); }
	/// <summary>
	/// Steps until done is true, at most 20000 times, calling each before every step. It does not
	/// fail by itself, so the asserts after it must check the outcome.
	/// </summary>
	static void Until(Func<bool> done, Action each = null) { for (int i = 0; i < 20000 && !done(); i++) { if (each != null) each(); Host.Step(); } }
	/// <summary>
	/// Holds the key until done, releases it, and takes one more step so the scripts see the
	/// release.
	/// </summary>
	static void Hold(string key, Func<bool> done) { Input.Press(key); Until(done); Input.Release(key); Host.Step(); }
	/// <summary>
	/// GameObject.Find returns only active objects, so On is true when the named object exists and
	/// is active.
	/// </summary>
	static bool On(string name) { return F(name) != null; }
	static GameObject F(string name) { return GameObject.Find(name); }
	static Vector3 P(GameObject g) { return g.transform.position; }
	static Vector3 P(Component c) { return c.transform.position; }
	static void Step2() { Host.Step(); Host.Step(); }
	GameObject pl;
	/// <summary>
	/// Creates the "Player" object the first time it is needed; later calls only move it.
	/// </summary>
	void At(float x, float y, float z) { if (pl == null) pl = O("Player", 0, 0, 0, "Player"); pl.transform.position = new Vector3(x, y, z); }

	[Fact]
	public void G1_ZonesLightAndShowNodeOpensDoorDoorOpensAndCloses()
	{
		// These statics are shared with the lab scripts and outlive a test, so they are reset
		// first.
		GeneralLabo.StateGame = 1; GeneralLabo.ActiveLabo = GeneralLabo.ActiveHangar1 = GeneralLabo.ActiveHangar2 = GeneralLabo.ActiveCouloir = false;
		At(50, 0, 50);
		foreach (string n in "LightHangar LightCouloire Giro WithShadowObject LightHardShadowLabo LightHardShadowLabo2 Labo Hangar1 Hangar2 CouloirMesh".Split(' ')) O(n);
		Make<GeneralLabo>("GeneralLabo");
		DoorScript door = Make<DoorScript>("Porte");
		door.CanOpen = false; door.Open = C("ouvrir"); door.close = C("fermer"); door.OpenDoorImage = T("ouverte"); door.CloseDoorImage = T("fermee");
		A(door.gameObject, "open", "close"); S(door.gameObject);
		// The node sits at (0,0,10) with a sphere of radius 2, in zone 1, and is given the door as
		// the object it activates.
		Node node = W<Node>(O("Node", 0, 0, 10)); W<SphereCollider>(node.gameObject).radius = 2; node.ZoneNode = 1; node.Active = door.gameObject;
		Step2();
		// From (50,0,50) the lab set shows and the hangar set is hidden.
		Assert.True(On("Labo") && On("LightHardShadowLabo") && !On("Giro") && !On("LightHangar") && !On("Hangar1"));
		// At (−46,69,−28) the beacon, the hangar light and the shadow object show, and the lab
		// light is hidden.
		At(-46, 69, -28); Step2();
		Assert.True(On("Giro") && On("LightHangar") && On("WithShadowObject") && !On("LightHardShadowLabo"));
		// Next to the locked door, the closed-door image is drawn.
		At(0, 0, 1); Host.Step();
		Assert.True(Drew("fermee"));
		// At (0,0,9), inside the node's sphere, the door can open, Hangar1 shows, and both Labo
		// and the node are gone.
		At(0, 0, 9); Step2();
		Assert.True(door.CanOpen && On("Hangar1") && !On("Labo") && !On("Node"));
		// A click at screen centre next to the door opens it with "ouvrir"; 20 units away, it
		// closes with "fermer" within 1.1 s.
		At(0, 0, 1); Host.Click(512, 384); Host.Step();
		Assert.True(door.animation.IsPlaying("open") && Host.Sounds.Last() == "ouvrir");
		At(0, 0, 20); Host.Run(1.1f);
		Assert.True(door.animation.IsPlaying("close") && Host.Sounds.Last() == "fermer");
		// At (−210,45,55) the game state becomes 3 and the corridor light shows.
		At(-210, 45, 55); Step2();
		Assert.True(GeneralLabo.StateGame == 3 && On("LightCouloire"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G2_BeaconAlarmVoiceIntervalMachineSilentLightFlickers()
	{
		GeneralLabo.StateGame = 2; RotateGiro.timer = 150;
		RotateGiro giro = Make<RotateGiro>("Giro");
		giro.RotateY = true; giro.speed = 90; giro.Alarme = C("alarme"); S(giro.gameObject);
		S(O("Voix"), "voix").gameObject.AddComponent<VoixAlarme_Script>();
		AudioSource machine = S(O("Machine")); machine.gameObject.AddComponent<Script_SonMachine>();
		LIghtRand flicker = Make<LIghtRand>("Neon");
		flicker.timerandmin = flicker.timerandmax = 0.5f; W<Light>(flicker.gameObject);
		// At 90°/s the beacon has turned 90° after 1 s, the alarm loops, and the machine source's
		// volume is 0.
		Host.Run(1);
		Assert.Equal(90f, giro.transform.eulerAngles.y, 0);
		Assert.True(giro.audio.isPlaying && giro.audio.loop && machine.volume == 0);
		// With both flicker bounds at 0.5 s, the light is on at 1.5 s and off at 2 s.
		Host.Run(0.5f);
		Assert.True(flicker.light.enabled);
		Host.Run(0.5f);
		Assert.False(flicker.light.enabled);
		// The voice has not played at 39.8 s but has played by 40.2 s.
		Host.Run(37.8f);
		Assert.DoesNotContain("voix", Host.Sounds);
		Host.Run(0.4f);
		Assert.Contains("voix", Host.Sounds);
	}

	/// <summary>
	/// The claw tests share these; arrows is kept so a test can compare the arrow's material with a
	/// given entry.
	/// </summary>
	PinceScreen screen; GameObject pince; Material[] arrows;
	void ClawScene()
	{
		// The claw scripts share these static flags, and they outlive a test, so all are set
		// before building.
		GP.ActualStep = -1; GP.PinceActive = GP.ActivateTapis = GP.DisplayHelp = true;
		GP.beginHangarMusic = Explosion1.active = Explosion2.active = RadioGamePad.TexteFinished = PJDialog_Ennemy.PJDialog_Active = MonarioDenis.canvious = false;
		RadioGamePad.Information = 0; Neon_Script.bPinceEnded = false;
		// ChangeValue is a private static field, so reflection sets it.
		typeof(GamePinceScript).GetField("ChangeValue", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		At(50, 0, 50);
		pince = O("Pince", 0, 0, 0, "Pince");
		A(pince, "RatterTonneau", "Attraper", "Deposer", "Desactivation");
		W<PinceAudio_Script>(pince).EndAudio = C("pince_arret"); S(pince);
		O("BasDePince", 0, 0, 0, "BasDePince"); R("Mesh_Lazer").renderer.enabled = false;
		A(O("Salle_Machine_Dino"), "Begin"); O("J_Joy_Stick"); W<BoxCollider>(O("Joy_Stick", 90, 90, 90));
		O("Tapis.002"); W<PJDialog_Ennemy>(O("GestionPJ")); O("CommandPannel"); A(O("Tapis_roulant"), "Tapis_roulant");
		GamePinceScript game = Make<GamePinceScript>("Console");
		// The claw waypoints in xz are (0,0), (0,2), (2,4), (4,4) and (6,4); the step points are
		// (4,4), (6,4), (8,4) and (10,4); all sit at y 14.9.
		game.WayPoints = Points(14.9f, 0, 0, 0, 2, 2, 4, 4, 4, 6, 4); game.Steps = Points(14.9f, 4, 4, 6, 4, 8, 4, 10, 4);
		game.Speed = 6; game.finTonneaux = C("finTonneaux"); game.MusiqueDeFond = C("musique_labo"); S(game.gameObject);
		// The barrel model waits out of sight at y −100.
		GameObject baril = R("Baril", 0, -100, 0); W<BoxCollider>(baril);
		TapisRoulant tapis = Make<TapisRoulant>("Tapis");
		// The belt waypoints in xz are (4,4), (6,4), (8,4), (10,4), (0,4) and (2,4), at y 5.
		tapis.OriginalModel = baril; tapis.OriginalSocle = O("Socle", 0, -100, 0); tapis.WayPoints = Points(5, 4, 4, 6, 4, 8, 4, 10, 4, 0, 4, 2, 4);
		tapis.AllowedMaterials = M("mat_tono_Rouge", "mat_tono_Jaune", "mat_tono_Vert", "mat_tono_Bleu");
		screen = Make<PinceScreen>("Ecran");
		screen.RedBaril = R("R"); screen.YellowBaril = R("Y"); screen.GreenBaril = R("G"); screen.BlueBaril = R("B"); screen.Arrow = R("Fleche");
		screen.BarilsMaterials = M("r", "j", "v", "b"); screen.AbsBarilsMaterials = M("r0", "j0", "v0", "b0"); screen.ArrowMaterials = arrows = M("f0", "f1", "f2", "f3");
	}

	[Fact]
	public void G3_ConsoleMovesClawCatchesBarrelBeltStopsRadioAfterExplosion()
	{
		ClawScene();
		Ecran_TutorialPince tuto = W<Ecran_TutorialPince>(R("Tuto"));
		tuto.Images = M("t0", "t1", "t2", "t3", "t4");
		Neon_Script neon = W<Neon_Script>(R("Neon"));
		neon.neon_bleu = T("bleu"); neon.renderer.materials = M("m0", "m1");
		W<Explosion1>(O("Explosion1", -50, 0, 0)).Explosion = O("Boom", 0, -200, 0); W<Light>(O("ExplosionLight"));
		Host.Step();
		// After one step a belt barrel tagged bidon1 exists on layer 8, the machine room plays
		// Begin, and the screen's arrow and red barrel are transparent.
		GameObject baril = GameObject.FindWithTag("bidon1");
		Assert.True(F("Salle_Machine_Dino").animation.IsPlaying("Begin") && baril.layer == 8);
		Assert.True(screen.Arrow.renderer.material.color.a == 0 && screen.RedBaril.renderer.material.color.a == 0);
		// After 2 s the tutorial shows image 1 and the neon's second material has the blue
		// texture.
		Host.Run(2);
		Assert.True(tuto.renderer.material == tuto.Images[1] && neon.renderer.materials[1].mainTexture == neon.neon_bleu);
		// Holding right takes the claw to step 0 at (4,0,4), with arrow material 3 fully opaque.
		Hold("ia_droite_pince", () => GP.ActualStep == 0);
		Assert.Equal(new Vector3(4, 0, 4), P(pince));
		Assert.True(screen.Arrow.renderer.material == arrows[3] && screen.Arrow.renderer.material.color.a == 1);
		// Waits for the barrel to reach x 3.9, then clicks the belt button; the belt stops with
		// the barrel near x 4 and the button reads "Start tapis".
		Until(() => P(baril).x >= 3.9f);
		Host.Click(512, 738); Host.Step(); Host.Run(1);
		Assert.True(Drew("Start tapis") && !F("Tapis_roulant").animation.isPlaying);
		Assert.InRange(P(baril).x, 3.9f, 4.1f);
		// Grabbing over the barrel plays Attraper and the finTonneaux sound.
		Tap("ia_mid_pince");
		Assert.True(pince.animation.IsPlaying("Attraper") && Host.Sounds.Contains("finTonneaux"));
		// Holding right to step 3 brings the claw to (10,0,4) with arrow material 0; the next grab
		// press plays Deposer.
		Hold("ia_droite_pince", () => GP.ActualStep == 3);
		Assert.Equal(new Vector3(10, 0, 4), P(pince));
		Assert.Same(arrows[0], screen.Arrow.renderer.material);
		Tap("ia_mid_pince");
		Assert.True(pince.animation.IsPlaying("Deposer"));
		// Next to Explosion1 at (−50,0,0), the combat text is drawn, the laser shows and the lab
		// music plays.
		At(-50, 0, 1); Step2(); Host.Step();
		Assert.True(Drew("DAMESIN_COMBAT_COUCLOIR 0") && F("Mesh_Lazer").renderer.enabled && Host.Sounds.Contains("musique_labo"));
		// A second button click makes the button read "Stop tapis".
		Host.Click(512, 738); Host.Step();
		Assert.True(Drew("Stop tapis"));
		// Turning Tapis.002 to yaw 90 makes the claw play Desactivation and the pince_arret sound.
		F("Tapis.002").transform.rotation = Quaternion.Euler(0, 90, 0); Step2();
		Assert.True(pince.animation.IsPlaying("Desactivation") && Host.Sounds.Contains("pince_arret"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G3_Rules_LeftStopsAtFirstWaypointJoystickPumpsEmptyGrabMisses()
	{
		ClawScene();
		Host.Step();
		// At the first waypoint, holding left leaves the claw at the origin and the step at −1.
		Hold("ia_gauche_pince", () => Time.time > 1);
		Assert.True(P(pince) == Vector3.zero && GP.ActualStep == -1);
		// One joystick push moves the claw once in z, and holding the push does not move it again.
		// Pushing the other way moves it further in z.
		Input.SetAxis("IA_Joystick", 1); Host.Step();
		Vector3 once = P(pince);
		Assert.True(once.z > 0);
		Host.Step();
		Assert.Equal(once, P(pince));
		Input.SetAxis("IA_Joystick", -1); Host.Step();
		Assert.True(P(pince).z > once.z);
		Input.SetAxis("IA_Joystick", 0);
		// Grabbing with no barrel under the claw plays RatterTonneau.
		Tap("ia_mid_pince");
		Assert.True(pince.animation.IsPlaying("RatterTonneau"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G4_ArrowKeysMoveClawOnSplineDownGrabsAndLiftsBarrel()
	{
		At(0, 0, 0);
		O("Debut", 0, 14.6f, 0, "Begin_Pince"); O("Fin", 10, 14.6f, 0, "End_Pince");
		pince = O("Pince", 0, 0, 0, "Pince");
		Animation a = A(pince, "Attraper", "Attraper2", "Remonter", "Remonter2");
		O("BasDePince", 0, -1, 0, "BasDePince").transform.parent = pince.transform;
		// The dummy's spline runs from (0,14.6,0) to (4,14.6,0) in 1 s.
		GameObject dummy = O("DummyPince", 0, 14.6f, 0, "DummyPince"), root = O("Spline");
		W<SplineInterpolator>(dummy).enabled = false;
		foreach (GameObject n in Points(14.6f, 0, 0, 4, 0)) n.transform.parent = root.transform;
		SplineController spline = W<SplineController>(dummy); spline.SplineRoot = root; spline.Duration = 1;
		// A layer-10 barrel sits at x 4, 3 units below the origin.
		GameObject baril = O("Baril", 4, -3, 0, "bidon1"); baril.layer = 10; W<BoxCollider>(baril);
		Make<PinceScript>("Console").transform.position = new Vector3(0, 0, 3);
		Host.Step();
		// Holding left for 2 s brings the claw to (4,0,0).
		Hold("left", () => Time.time > 2);
		Assert.Equal(new Vector3(4, 0, 0), P(pince));
		// Down plays Attraper2. After 1.1 s Remonter plays and the barrel sits at (4,−5,0).
		Tap("down");
		Assert.True(a.IsPlaying("Attraper2"));
		Host.Run(1.1f);
		Assert.True(a.IsPlaying("Remonter"));
		Assert.Equal(new Vector3(4, -5, 0), P(baril));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G5_PlayerWithin4SetsOffExplosionLight2sBarrelsSound()
	{
		// At 10 units the player is out of range: no explosion, and the barrel trigger plays
		// nothing.
		At(10, 0, 0);
		Make<Explosion1>("Explosion1").Explosion = O("Boom");
		Light light = W<Light>(O("ExplosionLight"));
		SoundTonneau tonneau = Make<SoundTonneau>("Tonneau");
		tonneau.Sound1 = C("t1"); tonneau.Sound2 = C("t2"); tonneau.Sound3 = C("t3"); tonneau.Sound4 = C("t4"); S(tonneau.gameObject);
		Host.Step();
		Host.Trigger(tonneau.gameObject, "OnTriggerEnter", null);
		Assert.False(Explosion1.active || light.enabled || tonneau.audio.isPlaying);
		// At 3 units, within the 4 of the test name, the explosion starts, its light comes on and
		// a Boom clone appears.
		At(3, 0, 0); Host.Step();
		Assert.True(Explosion1.active && light.enabled && On("Boom(Clone)"));
		Host.Trigger(tonneau.gameObject, "OnTriggerEnter", null);
		// Once the explosion is active, the barrel trigger plays at a pitch between 0.8 and 1.4.
		Assert.True(tonneau.audio.isPlaying && tonneau.audio.pitch >= 0.8f && tonneau.audio.pitch <= 1.4f);
		// The light is still on at 1.9 s and off by 2.1 s.
		Host.Run(1.9f);
		bool lit = light.enabled;
		Host.Run(0.2f);
		Assert.True(lit && !light.enabled);
		Assert.Empty(Host.Errors);
	}

	QTE2_3 qte; Deyno_PCfail deyno; Animation dino;
	void DeynoScene()
	{
		// CanMove is static and outlives a test, so it is set again here.
		Player_Controller.CanMove = true;
		At(-180, 45, 47); A(pl);
		GameObject cam = O("Camera", -185, 48, 45, "MainCamera"); W<Camera>(cam); W<Player_Camera>(cam).enabled = false;
		O("PointDeVue", -190, 46, 50); O("GameOver", 0, 0, 500); O("Screen_Dumy", -190, 45, 45); A(O("megavetrop"), "cam");
		dino = A(O("Scene_QTE_2_3_Dino_V2"), "Attack", "Snifing", "PCsucces", "porteOeil", "Pousser", "chargeAss", "portebouge");
		dino.AddClip(new AnimationClip { length = 12 }, "DinoCasseVitre");
		R("Barre_Fer"); R("tuyaux_casse"); R("vitre1");
		S(O("DeynoSound")); O("J_Hand_L_Prof"); O("J_Hand_R_Prof"); O("Deyno_Dumy1", -196, 45, 40); O("Deyno_Dumy2", -193, 45, 42);
		deyno = W<Deyno_PCfail>(O("deinonychus_PCFail", -200, 45, 40)); deyno.Speed = 0.1f;
		W<CharacterController>(deyno.gameObject); A(deyno.gameObject, "Saut", "Course"); S(deyno.gameObject, "deyno_cri");
		qte = W<QTE2_3>(O("QTE_2_3", -180, 45, 50)); qte.VitreBriser = O("VitreBrisee", 0, -50, 0);
		Material[] g = M("g2", "g3", "g4"); qte.Glass2 = g[0]; qte.Glass3 = g[1]; qte.Glass4 = g[2];
		W<QTE_Generique>(qte.gameObject).Texture_QTE = T("qte"); W<qte_Labo_Passerelle>(A(O("QTE01_Piaf_v2")).gameObject);
		// After 8 s the player steps to (−190,45,46); half a second later the prompt is expected.
		Host.Run(8);
		At(-190, 45, 46); Host.Run(0.5f);
	}

	[Fact]
	public void G6_PromptsWonRunPCGlassInThreeStagesPushIronBar()
	{
		DeynoScene();
		// The QTE camera point is copied from the Camera at (−185,48,45), and the player is placed
		// at (−190,45,43.5) and frozen while the prompt is drawn.
		Assert.Equal(new Vector3(-185, 48, 45), Player_Camera.PosCamera_QTE);
		Assert.True(P(pl) == new Vector3(-190, 45, 43.5f) && !Player_Controller.CanMove && Drew("qte") && F("QTE01_Piaf_v2").animation.wrapMode == WrapMode.Once);
		// A centre click wins the prompt: PCsucces plays and the player can move.
		Host.Click(512, 384); Step2();
		Assert.True(dino.IsPlaying("PCsucces") && Player_Controller.CanMove);
		Renderer vitre = F("vitre1").renderer;
		// The glass takes its three stages at 3.5 s, 7.5 s and 11.5 s.
		Host.Run(3.5f);
		Assert.Same(qte.Glass2, vitre.material);
		Host.Run(4);
		Assert.Same(qte.Glass3, vitre.material);
		Host.Run(4);
		Assert.Same(qte.Glass4, vitre.material);
		// Walking to (−200,45,54) spawns the broken glass and plays porteOeil, and a prompt is
		// drawn again after 1.1 s.
		At(-200, 45, 54); Host.Step();
		Assert.True(On("VitreBrisee(Clone)") && dino.IsPlaying("porteOeil"));
		Host.Run(1.1f);
		Assert.True(Drew("qte"));
		Host.Click(512, 384); Step2();
		Assert.True(dino.IsPlaying("Pousser"));
		// After 3.3 s a prompt is drawn at (100,100), and a click at (110,110) inside it wins: the
		// bar is hidden, the broken pipe shows, portebouge plays and the player is free.
		Host.Run(3.3f);
		Assert.Contains(Host.Drawn, d => d.what == "qte" && d.rect.x == 100 && d.rect.y == 100);
		Host.Click(110, 110); Host.Step(); Host.Run(2.1f);
		Assert.True(!F("Barre_Fer").renderer.enabled && F("tuyaux_casse").renderer.enabled && dino.IsPlaying("portebouge") && Player_Controller.CanMove);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G6_Rules_LostPromptSendsDeinonychusAndPutsPlayerBack()
	{
		DeynoScene();
		// With no click, the countdown drops below 0 within 3.5 s, the deinonychus fails, runs and
		// cries.
		Host.Run(3.5f);
		Assert.True(qte.GetComponent<QTE_Generique>().CompteARebour < 0 && deyno.Fail && deyno.animation.IsPlaying("Course"));
		Assert.Contains("deyno_cri", Host.Sounds);
		// Waits for the jump, which lands within 4 units of the player.
		Until(() => deyno.animation.IsPlaying("Saut"));
		Assert.InRange(Vector3.Distance(P(deyno), P(pl)), 0, 4);
		// One second later the player is at (−180,50,47), the deinonychus is back at its start and
		// Fail is cleared.
		Host.Run(1);
		Assert.True(P(pl) == new Vector3(-180, 50, 47) && P(deyno) == new Vector3(-200, 45, 40) && !deyno.Fail);
		Assert.Empty(Host.Errors);
	}

	static MovieJT MovieJTScene(bool begin)
	{
		// Each hangar source gets a clip named after its own object.
		foreach (string n in new[] { "Hangar_Sol", "Mesh_Mur_separation" }) S(O(n), n);
		foreach (string n in "Hangar Import_Separation Light DesactiveDuringMovie".Split(' ')) O(n);
		MovieJT m = Make<MovieJT>("MovieJT");
		// begin decides whether DesactiveDuringMovie is hidden from the start, as G8_Rules checks.
		m.begin = begin; m.MovieSequence = new MovieTexture { audioClip = C("son_jt") };
		W<GUITexture>(m.gameObject).enabled = false; S(m.gameObject);
		return m;
	}

	[Fact]
	public void G7_CallBringsLiftDoorsOpenCloseRideDownEndsLevel()
	{
		Script_MusiqueHangar.Cinematic = false; GeneralLabo.StateGame = 2;
		At(0, 44, 9);
		A(O("Scene_QTE_2_3_Dino_V2"), "portebouge", "chargeAss");
		Animation doors = A(O("Scene_QTE_2_3_Ascenseur_V2"), "Open", "Close");
		S(O("MoteurAscensseur"), "moteur"); S(O("MusicAscensseur"), "musique"); O("Dummyqte3");
		MovieJT movie = MovieJTScene(false);
		QTE_Ascenseur call = W<QTE_Ascenseur>(O("Appel", 0, 44, 10)); call.OpenDoorImage = T("appel");
		call.Open = C("ouvrir"); call.Close = C("fermer"); call.Ascenseur = O("Ascenseur"); S(call.Ascenseur); S(call.gameObject, "ding");
		Ascenceur cabine = W<Ascenceur>(O("Cabine", 20, 44, 0)); Make<Boutton>("Bouton");
		O("DummyLift", 20, 44, 0, "DummyAscenceur").transform.parent = cabine.transform;
		Host.Step();
		At(20, 44, 1); Host.Run(1); // at the cabin before the doors ever closed: it stays up
		Assert.True(P(cabine).y == 44); At(0, 44, 9);
		// Calling the lift hides Dummyqte3 and plays the motor. The doors open once the lift
		// stands at y 44.
		Host.Click(512, 384); Step2();
		Assert.True(!On("Dummyqte3") && Host.Sounds.Contains("moteur"));
		Until(() => doors.IsPlaying("Open"));
		Assert.True(P(call.Ascenseur).y == 44 && Host.Sounds.Last() == "ouvrir");
		// Standing inside for 1.1 s closes the doors, and the last three sounds are fermer, ding,
		// musique.
		At(0, 44, 1); Host.Run(1.1f);
		Assert.True(doors.IsPlaying("Close"));
		Assert.Equal(new[] { "fermer", "ding", "musique" }, Host.Sounds.Skip(Host.Sounds.Count - 3));
		// Keeps the player at the lift's height until the movie becomes active; by then the lift
		// is below y 1.5 and the cinematic flag is set.
		Until(() => movie.Active, () => At(0, P(call.Ascenseur).y, 1));
		Assert.True(P(call.Ascenseur).y < 1.5f && Script_MusiqueHangar.Cinematic);
		// The next step sets state 4 and plays the movie, with the cabin still at y 44 and no
		// level requested.
		Host.Step();
		Assert.True(GeneralLabo.StateGame == 4 && movie.MovieSequence.isPlaying);
		Assert.True(P(cabine).y == 44 && Host.LevelRequests.Count == 0);
		// Riding the cabin until a level is requested yields only scMovie, with Cinematique at 2.
		Until(() => Host.LevelRequests.Count > 0, () => At(20, P(cabine).y, 1));
		Assert.True(Host.LevelRequests.SequenceEqual(new[] { "scMovie" }) && MovieSrc.Cinematique == 2);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G8_MoviesPlayFullScreenForTheirTimeThenNextLevel()
	{
		MovieJT jt = MovieJTScene(false);
		MovieSrc src = Make<MovieSrc>("Intro");
		src.MovieSequence = new MovieTexture(); W<GUITexture>(src.gameObject).enabled = false;
		Movie web = Make<Movie>("Sequence"); W<GUITexture>(web.gameObject).enabled = false;
		Host.Step();
		// Both movies are expected to fill this whole-screen rectangle.
		Rect full = new Rect(0, 0, Screen.width, Screen.height);
		Assert.True(src.guiTexture.enabled && src.MovieSequence.isPlaying);
		Assert.Equal(full, src.guiTexture.GetScreenRect());
		// Movie shows a texture named Sequence01, while the JT movie stays stopped.
		MovieTexture download = (MovieTexture)web.guiTexture.texture;
		Assert.True(web.guiTexture.enabled && download.isPlaying && download.name == "Sequence01" && !jt.MovieSequence.isPlaying);
		// Activating JT plays it full screen, stops the hangar floor sound, hides Hangar and plays
		// son_jt.
		jt.Active = true; Host.Step();
		Assert.True(jt.MovieSequence.isPlaying && jt.guiTexture.enabled && !F("Hangar_Sol").audio.isPlaying && !On("Hangar"));
		Assert.Equal(full, jt.guiTexture.GetScreenRect());
		Assert.Contains("son_jt", Host.Sounds);
		// After 33.1 s the only request is ./scgrp1.unity3d; 121 s later, scLaboratoire has been
		// requested too.
		Host.Run(33.1f, 0.1f);
		Assert.Equal(new[] { "./scgrp1.unity3d" }, Host.LevelRequests);
		Host.Run(121, 0.1f);
		Assert.Contains("scLaboratoire", Host.LevelRequests);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G8_Rules_EscapeReturnSkipMovieJTOpeningGivesLabBack()
	{
		MovieJT jt = MovieJTScene(true);
		GameObject hidden = F("DesactiveDuringMovie");
		Host.Step();
		// With begin true, DesactiveDuringMovie is hidden after one step.
		Assert.False(hidden.active);
		// Ten seconds into the movie the state is 4 and no level has been requested.
		jt.Active = true; Host.Run(10);
		Assert.True(GeneralLabo.StateGame == 4 && Host.LevelRequests.Count == 0);
		// Escape requests ./scgrp1.unity3d. Return gives the lab back: state 1, the hidden object
		// and Hangar shown, and MovieJT gone.
		Tap("escape");
		Assert.Contains("./scgrp1.unity3d", Host.LevelRequests);
		Tap("return");
		Assert.True(GeneralLabo.StateGame == 1 && hidden.active && On("Hangar") && !On("MovieJT"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G9_HangarMusicFollowsItsFlags()
	{
		// The music statics outlive a test, so all three start false.
		GP.beginHangarMusic = Script_MusiqueHangar.QTEActive = Script_MusiqueHangar.Cinematic = false;
		AudioSource audio = S(O("Musique"));
		Script_MusiqueHangar music = audio.gameObject.AddComponent<Script_MusiqueHangar>();
		music.HangarMusic = C("hangar"); music.QTEMusic = C("qte");
		Host.Run(1);
		Assert.False(audio.isPlaying);
		GP.beginHangarMusic = true; Step2();
		// Normal music loops at volume 0.8; during a QTE it drops to 0.3.
		Assert.True(audio.isPlaying && audio.loop && audio.volume == 0.8f);
		Script_MusiqueHangar.QTEActive = true; Step2();
		Assert.Equal(0.3f, audio.volume);
		Script_MusiqueHangar.QTEActive = false; Step2();
		// Each switch replays a clip, so entering and leaving the QTE gives hangar, qte, hangar.
		Assert.Equal(new[] { "hangar", "qte", "hangar" }, Host.Sounds);
		// The cinematic flag stops the music.
		Script_MusiqueHangar.Cinematic = true; Host.Step();
		Assert.False(audio.isPlaying);
	}

	[Fact]
	public void G10_ScreensSwapTexturesUVsScrollTestLabelDraws()
	{
		// Writes six empty png files under Assets/Resources/Couloir, named alt-0 to alt-5; the
		// plane's texture names are later checked against these.
		string dir = Path.Combine("Assets", "Resources", "Couloir");
		Directory.CreateDirectory(dir);
		for (int i = 0; i < 6; i++) File.WriteAllBytes(Path.Combine(dir, "couloir-ecran-texte-alt-" + i + ".png"), new byte[0]);
		Renderer plane = R("Plane").renderer;
		Make<TypingScreen>("Typing");
		ScreenTexture ecran = W<ScreenTexture>(R("Ecran"));
		ecran.Texture1 = T("e1"); ecran.Texture2 = T("e2"); ecran.Texture3 = T("e3"); ecran.TimeAfterOneImage = 1;
		W<ScrollingUVs>(R("Spot")).uvAnimationRate = new Vector2(0.5f, 0);
		W<Camera>(O("CustomCamera"));
		GuiTest label = Make<GuiTest>("Label");
		label.myTarget = O("Cible", 0, 0, 10); label.myText = "Salle des machines";
		Host.Step();
		// At first the plane has no texture, and the label draws its text.
		Assert.True(plane.material.mainTexture == null && Drew("Salle des machines"));
		// The plane shows alt-0 by 0.55 s and alt-1 by 1.05 s.
		Host.Run(0.55f);
		Assert.EndsWith("alt-0", plane.material.mainTexture.name);
		Host.Run(0.5f);
		// The screen changes each second: Texture2 at 1.05 s, Texture3 at 2.05 s, and back to
		// Texture1 at 3.15 s.
		Assert.True(plane.material.mainTexture.name.EndsWith("alt-1") && ecran.renderer.material.mainTexture == ecran.Texture2);
		Host.Run(1);
		Assert.Same(ecran.Texture3, ecran.renderer.material.mainTexture);
		Host.Run(1.1f);
		Assert.Same(ecran.Texture1, ecran.renderer.material.mainTexture);
		// The spot's offset x equals 0.5 × time, to three places, from its scroll rate of 0.5.
		Assert.Equal(0.5f * Time.time, F("Spot").renderer.material.mainTextureOffset.x, 3);
		Assert.Empty(Host.Errors);
	}
}
