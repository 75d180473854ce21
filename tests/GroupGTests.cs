// Group G: the laboratory (003_Assets), through the scene objects each job looks up.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GroupGTests : Scene
{
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		return g;
	}
	static T With<T>(GameObject g) where T : Component { return g.AddComponent<T>(); }
	static Animation Anim(GameObject g, params string[] clips)
	{
		Animation a = g.AddComponent<Animation>();
		a.playAutomatically = false;
		foreach (string c in clips) a.AddClip(new AnimationClip { length = 1f }, c);
		return a;
	}
	static AudioClip Clip(string name) { return new AudioClip { name = name, length = 1f }; }
	static Material Mat(string name) { return new Material { name = name }; }
	static Texture2D Tex(string name) { return new Texture2D(1, 1) { name = name }; }
	static GameObject[] Points(float y, params float[] xz) { return Enumerable.Range(0, xz.Length / 2).Select(i => Obj("P" + i, xz[2 * i], y, xz[2 * i + 1])).ToArray(); }
	static void Hold(string key, System.Func<bool> until) { Input.Press(key); for (int i = 0; i < 2000 && !until(); i++) Host.Step(); Input.Release(key); Host.Step(); }
	static void Ride(Player p, GameObject lift, System.Func<bool> until) { for (int i = 0; i < 20000 && !until(); i++) { p.At(lift.transform.position.x, lift.transform.position.y, 1); Host.Step(); } }
	static void StepUntil(System.Func<bool> until) { for (int i = 0; i < 20000 && !until(); i++) Host.Step(); }
	static Player PlayerAt(float x, float y, float z) { return new Player(Obj("Player", x, y, z, "Player")); }
	class Player { public GameObject g; public Player(GameObject g) { this.g = g; } public void At(float x, float y, float z) { g.transform.position = new Vector3(x, y, z); } }

	[Fact]
	public void G1_ZonesLightAndShowAsThePlayerMovesNodesOpenDoorsAndTheDoorOpensAndClosesOnItsButton()
	{
		GeneralLabo.StateGame = 1; GeneralLabo.ActiveLabo = GeneralLabo.ActiveHangar1 = GeneralLabo.ActiveHangar2 = GeneralLabo.ActiveCouloir = false;
		Player p = PlayerAt(50, 0, 50);
		var o = new[] { "LightHangar", "LightCouloire", "Giro", "WithShadowObject", "LightHardShadowLabo", "LightHardShadowLabo2", "Labo", "Hangar1", "Hangar2", "CouloirMesh" }.ToDictionary(n => n, n => Obj(n));
		Make<GeneralLabo>("GeneralLabo");
		DoorScript door = Make<DoorScript>("Porte");
		door.CanOpen = false; door.Open = Clip("ouvrir"); door.close = Clip("fermer"); door.OpenDoorImage = Tex("porte_ouverte"); door.CloseDoorImage = Tex("porte_fermee");
		Anim(door.gameObject, "open", "close"); With<AudioSource>(door.gameObject);
		Node node = Make<Node>("Node");
		node.transform.position = new Vector3(0, 0, 10); With<SphereCollider>(node.gameObject).radius = 2; node.ZoneNode = 1; node.Active = door.gameObject;
		Host.Step(); Host.Step();
		Assert.True(o["Labo"].active && o["LightHardShadowLabo"].active);
		Assert.False(o["Giro"].active || o["LightHangar"].active || o["Hangar1"].active);
		p.At(-46, 69, -28); Host.Step(); Host.Step();
		Assert.Equal(2, GeneralLabo.StateGame);
		Assert.True(o["Giro"].active && o["LightHangar"].active && o["WithShadowObject"].active);
		Assert.False(o["LightHardShadowLabo"].active);
		p.At(0, 0, 1); Host.Step();
		Assert.True(Drew("porte_fermee"));
		p.At(0, 0, 9); Host.Step(); Host.Step();
		Assert.True(door.CanOpen && o["Hangar1"].active);
		Assert.False(o["Labo"].active);
		Assert.Null(GameObject.Find("Node"));
		p.At(0, 0, 1); Host.Click(512, 384); Host.Step();
		Assert.True(door.animation.IsPlaying("open"));
		Assert.Contains("ouvrir", Host.Sounds);
		p.At(0, 0, 20); Host.Run(1.1f);
		Assert.True(door.animation.IsPlaying("close"));
		Assert.Equal("fermer", Host.Sounds.Last());
		p.At(-210, 45, 55); Host.Step(); Host.Step();
		Assert.Equal(3, GeneralLabo.StateGame);
		Assert.True(o["LightCouloire"].active);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G2_BeaconTurnsAndAlarmLoopsVoiceSpeaksMachineFallsSilentLightFlickers()
	{
		GeneralLabo.StateGame = 2; RotateGiro.timer = 150;
		RotateGiro giro = Make<RotateGiro>("Giro");
		giro.RotateY = true; giro.speed = 90; giro.Alarme = Clip("alarme"); With<AudioSource>(giro.gameObject);
		VoixAlarme_Script voix = Make<VoixAlarme_Script>("Voix");
		With<AudioSource>(voix.gameObject).clip = Clip("voix");
		voix.audio.playOnAwake = false;
		Script_SonMachine machine = Make<Script_SonMachine>("Machine");
		With<AudioSource>(machine.gameObject);
		LIghtRand flicker = Make<LIghtRand>("Neon");
		flicker.timerandmin = flicker.timerandmax = 0.5f; With<Light>(flicker.gameObject);
		Host.Run(1);
		Assert.Equal(90f, giro.transform.eulerAngles.y, 0);
		Assert.True(giro.audio.isPlaying && giro.audio.loop);
		Assert.Equal(0f, machine.audio.volume);
		Host.Run(0.5f);
		Assert.True(flicker.light.enabled);
		Host.Run(0.5f);
		Assert.False(flicker.light.enabled);
		Assert.DoesNotContain("voix", Host.Sounds);
		Host.Run(37.8f);
		Assert.DoesNotContain("voix", Host.Sounds);
		Host.Run(0.4f);
		Assert.Contains("voix", Host.Sounds);
	}

	// The claw machine's scene: console, claw on its waypoints and steps, belt, screen, radio.
	GamePinceScript game; TapisRoulant tapis; PinceScreen screen; GameObject pince; Material[] arrows;
	void ClawScene()
	{
		GamePinceScript.ActualStep = -1; GamePinceScript.PinceActive = GamePinceScript.ActivateTapis = GamePinceScript.DisplayHelp = true;
		GamePinceScript.beginHangarMusic = Explosion1.active = Explosion2.active = RadioGamePad.TexteFinished = PJDialog_Ennemy.PJDialog_Active = MonarioDenis.canvious = false;
		RadioGamePad.Information = 0; Neon_Script.bPinceEnded = false;
		typeof(GamePinceScript).GetField("ChangeValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, true);
		PlayerAt(50, 0, 50);
		pince = Obj("Pince", 0, 0, 0, "Pince");
		Anim(pince, "RatterTonneau", "Attraper", "Deposer", "Desactivation");
		PinceAudio_Script sound = With<PinceAudio_Script>(pince);
		sound.EndAudio = Clip("pince_arret"); With<AudioSource>(pince).playOnAwake = false;
		Obj("BasDePince", 0, 0, 0, "BasDePince"); With<MeshRenderer>(Obj("Mesh_Lazer")).enabled = false;
		Anim(Obj("Salle_Machine_Dino"), "Begin"); Obj("J_Joy_Stick"); With<BoxCollider>(Obj("Joy_Stick", 90, 90, 90));
		Obj("Tapis.002"); With<PJDialog_Ennemy>(Obj("GestionPJ")); Obj("CommandPannel"); Anim(Obj("Tapis_roulant"), "Tapis_roulant");
		game = Make<GamePinceScript>("Console");
		game.WayPoints = Points(14.9f, 0, 0, 0, 2, 2, 4, 4, 4, 6, 4); game.Steps = Points(14.9f, 4, 4, 6, 4, 8, 4, 10, 4);
		game.Speed = 6; game.finTonneaux = Clip("finTonneaux"); game.MusiqueDeFond = Clip("musique_labo");
		With<AudioSource>(game.gameObject).playOnAwake = false;
		GameObject baril = Obj("Baril", 0, -100, 0); With<MeshRenderer>(baril); With<BoxCollider>(baril);
		tapis = Make<TapisRoulant>("Tapis");
		tapis.OriginalModel = baril; tapis.OriginalSocle = Obj("Socle", 0, -100, 0); tapis.WayPoints = Points(5, 4, 4, 6, 4, 8, 4, 10, 4, 0, 4, 2, 4);
		tapis.AllowedMaterials = new[] { Mat("mat_tono_Rouge"), Mat("mat_tono_Jaune"), Mat("mat_tono_Vert"), Mat("mat_tono_Bleu") };
		screen = Make<PinceScreen>("Ecran");
		screen.RedBaril = Obj("R"); screen.YellowBaril = Obj("Y"); screen.GreenBaril = Obj("G"); screen.BlueBaril = Obj("B"); screen.Arrow = Obj("Fleche");
		foreach (GameObject g in new[] { screen.RedBaril, screen.YellowBaril, screen.GreenBaril, screen.BlueBaril, screen.Arrow }) With<MeshRenderer>(g);
		screen.BarilsMaterials = new[] { Mat("r"), Mat("j"), Mat("v"), Mat("b") }; screen.AbsBarilsMaterials = new[] { Mat("r0"), Mat("j0"), Mat("v0"), Mat("b0") };
		screen.ArrowMaterials = arrows = new[] { Mat("f0"), Mat("f1"), Mat("f2"), Mat("f3") };
		pince.transform.position = new Vector3(0, 0, 0);
	}

	[Fact]
	public void G3_ConsoleMovesTheClawAlongWaypointsAndStepsCatchesTheBarrelTheBeltStopsAndTheRadioStartsAfterTheExplosion()
	{
		ClawScene();
		Ecran_TutorialPince tuto = Make<Ecran_TutorialPince>("Tuto");
		tuto.Images = new[] { Mat("t0"), Mat("t1"), Mat("t2"), Mat("t3"), Mat("t4") }; With<MeshRenderer>(tuto.gameObject);
		Neon_Script neon = Make<Neon_Script>("Neon");
		neon.neon_bleu = Tex("bleu"); neon.neon_rouge = Tex("rouge"); With<MeshRenderer>(neon.gameObject).materials = new[] { Mat("m0"), Mat("m1") };
		Explosion1 boom = Make<Explosion1>("Explosion1");
		boom.transform.position = new Vector3(-50, 0, 0); boom.Explosion = Obj("Boom", 0, -200, 0); With<Light>(Obj("ExplosionLight"));
		Host.Step();
		Assert.True(GameObject.Find("Salle_Machine_Dino").animation.IsPlaying("Begin"));
		GameObject baril = GameObject.FindWithTag("bidon1");
		Assert.Equal(8, baril.layer);
		Assert.Equal(0f, screen.Arrow.renderer.material.color.a);
		Assert.Equal(0f, screen.RedBaril.renderer.material.color.a);
		Host.Run(2);
		Assert.Same(tuto.Images[1], tuto.renderer.material);
		Hold("ia_droite_pince", () => GamePinceScript.ActualStep == 0);
		Assert.Equal(new Vector3(4, 0, 4), pince.transform.position);
		Assert.Same(arrows[3], screen.Arrow.renderer.material);
		Assert.Equal(255f, screen.Arrow.renderer.material.color.a);
		StepUntil(() => baril.transform.position.x >= 3.9f);
		Host.Click(512, 738); Host.Step(); Host.Run(1);
		Assert.True(Drew("Start tapis"));
		Assert.False(GameObject.Find("Tapis_roulant").animation.isPlaying);
		Assert.InRange(baril.transform.position.x, 3.9f, 4.1f);
		Tap("ia_mid_pince");
		Assert.True(pince.animation.IsPlaying("Attraper"));
		Assert.Contains("finTonneaux", Host.Sounds);
		Hold("ia_droite_pince", () => GamePinceScript.ActualStep == 3);
		Assert.Equal(new Vector3(10, 0, 4), pince.transform.position);
		Assert.Same(arrows[0], screen.Arrow.renderer.material);
		Tap("ia_mid_pince");
		Assert.True(pince.animation.IsPlaying("Deposer"));
		GameObject.Find("Player").transform.position = new Vector3(-50, 0, 1); Host.Step(); Host.Step(); Host.Step();
		Assert.True(Drew("DAMESIN_COMBAT_COUCLOIR 0"));
		Assert.True(GameObject.Find("Mesh_Lazer").renderer.enabled);
		Assert.Contains("musique_labo", Host.Sounds);
		Host.Click(512, 738); Host.Step();
		Assert.True(Drew("Stop tapis"));
		Assert.Equal("bleu", neon.renderer.materials[1].mainTexture.name);
		GameObject.Find("Tapis.002").transform.rotation = Quaternion.Euler(0, 90, 0); Host.Step(); Host.Step();
		Assert.True(pince.animation.IsPlaying("Desactivation"));
		Assert.Contains("pince_arret", Host.Sounds);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G3_Rules_LeftStopsAtTheFirstWaypointWithoutReadingStepsJoystickPumpsAndAnEmptyGrabMisses()
	{
		ClawScene();
		Host.Step();
		Hold("ia_gauche_pince", () => false);
		Assert.Equal(new Vector3(0, 0, 0), pince.transform.position);
		Assert.Equal(-1, GamePinceScript.ActualStep);
		Input.SetAxis("IA_Joystick", 1); Host.Step();
		Vector3 once = pince.transform.position;
		Assert.True(once.z > 0);
		Host.Step();
		Assert.Equal(once, pince.transform.position);
		Input.SetAxis("IA_Joystick", -1); Host.Step();
		Assert.True(pince.transform.position.z > once.z);
		Input.SetAxis("IA_Joystick", 0);
		Tap("ia_mid_pince");
		Assert.True(pince.animation.IsPlaying("RatterTonneau"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G4_ArrowKeysNearTheClawMoveItOnItsSplineAndDownGrabsAndLiftsABarrel()
	{
		PlayerAt(0, 0, 0);
		Obj("Debut", 0, 14.6f, 0, "Begin_Pince"); Obj("Fin", 10, 14.6f, 0, "End_Pince");
		pince = Obj("Pince", 0, 0, 0, "Pince");
		Animation a = Anim(pince, "Attraper", "Attraper2", "Remonter", "Remonter2");
		GameObject centre = Obj("BasDePince", 0, -1, 0, "BasDePince"); centre.transform.parent = pince.transform;
		GameObject dummy = Obj("DummyPince", 0, 14.6f, 0, "DummyPince");
		With<SplineInterpolator>(dummy).enabled = false;
		GameObject root = Obj("Spline");
		foreach (GameObject n in Points(14.6f, 0, 0, 4, 0)) n.transform.parent = root.transform;
		SplineController spline = With<SplineController>(dummy); spline.SplineRoot = root; spline.Duration = 1;
		GameObject baril = Obj("Baril", 4, -3, 0, "bidon1"); baril.layer = 10; With<BoxCollider>(baril);
		Make<PinceScript>("Console").transform.position = new Vector3(0, 0, 3);
		Host.Step();
		Hold("left", () => Time.time > 2);
		Assert.Equal(new Vector3(4, 0, 0), pince.transform.position);
		Tap("down");
		Assert.True(a.IsPlaying("Attraper2"));
		Host.Run(1.1f);
		Assert.True(a.IsPlaying("Remonter"));
		Assert.Equal(new Vector3(4, -5, 0), baril.transform.position);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G5_ThePlayerWithin4SetsOffTheExplosionWithItsLightFor2sAndBarrelsSoundWhenHit()
	{
		Player p = PlayerAt(10, 0, 0);
		Explosion1 boom = Make<Explosion1>("Explosion1");
		boom.Explosion = Obj("Boom"); GameObject light = Obj("ExplosionLight"); With<Light>(light);
		SoundTonneau tonneau = Make<SoundTonneau>("Tonneau");
		tonneau.Sound1 = Clip("t1"); tonneau.Sound2 = Clip("t2"); tonneau.Sound3 = Clip("t3"); tonneau.Sound4 = Clip("t4");
		With<AudioSource>(tonneau.gameObject).playOnAwake = false;
		Host.Step();
		Host.Trigger(tonneau.gameObject, "OnTriggerEnter", null);
		Assert.False(Explosion1.active || light.light.enabled || tonneau.audio.isPlaying);
		p.At(3, 0, 0); Host.Step();
		Assert.True(Explosion1.active && light.light.enabled);
		Assert.NotNull(GameObject.Find("Boom(Clone)"));
		Host.Trigger(tonneau.gameObject, "OnTriggerEnter", null);
		Assert.True(tonneau.audio.isPlaying);
		Assert.InRange(tonneau.audio.pitch, 0.8f, 1.4f);
		Host.Run(1.9f);
		Assert.True(light.light.enabled);
		Host.Run(0.2f);
		Assert.False(light.light.enabled);
		Assert.Empty(Host.Errors);
	}

	// The deinonychus scene of QTE2_3 and its failure deinonychus.
	QTE2_3 qte; QTE_Generique prompt; Deyno_PCfail deyno; Player joueur; Animation dino; GameObject vitre;
	void DeynoScene()
	{
		Player_Controller.CanMove = true;
		joueur = PlayerAt(-180, 45, 47); Anim(joueur.g);
		GameObject cam = Obj("Camera", 0, 0, 0, "MainCamera"); With<Camera>(cam); With<Player_Camera>(cam).enabled = false;
		Obj("PointDeVue", -190, 46, 50); Obj("GameOver", 0, 0, 500); Obj("Screen_Dumy", -190, 45, 45); Obj("megavetrop"); Anim(GameObject.Find("megavetrop"), "cam");
		dino = Anim(Obj("Scene_QTE_2_3_Dino_V2"), "Attack", "Snifing", "PCsucces", "porteOeil", "Pousser", "chargeAss", "portebouge");
		dino.AddClip(new AnimationClip { length = 12 }, "DinoCasseVitre");
		foreach (string n in new[] { "Barre_Fer", "tuyaux_casse", "vitre1" }) With<MeshRenderer>(Obj(n));
		vitre = GameObject.Find("vitre1"); With<AudioSource>(Obj("DeynoSound"));
		Obj("J_Hand_L_Prof"); Obj("J_Hand_R_Prof"); Obj("Deyno_Dumy1", -196, 45, 40); Obj("Deyno_Dumy2", -193, 45, 42);
		deyno = Make<Deyno_PCfail>("deinonychus_PCFail");
		deyno.transform.position = new Vector3(-200, 45, 40); deyno.Speed = 0.1f;
		With<CharacterController>(deyno.gameObject); Anim(deyno.gameObject, "Saut", "Course"); With<AudioSource>(deyno.gameObject).clip = Clip("deyno_cri");
		qte = Make<QTE2_3>("QTE_2_3");
		qte.transform.position = new Vector3(-180, 45, 50); qte.VitreBriser = Obj("VitreBrisee", 0, -50, 0);
		qte.Glass2 = Mat("g2"); qte.Glass3 = Mat("g3"); qte.Glass4 = Mat("g4");
		prompt = With<QTE_Generique>(qte.gameObject); prompt.Texture_QTE = Tex("qte");
	}

	[Fact]
	public void G6_DeinonychusSceneRunsPCGlassPushAndIronBarOnPromptsWonInTime()
	{
		DeynoScene();
		Host.Run(2);
		Assert.True(dino.IsPlaying("Snifing"));
		Assert.False(Player_Controller.CanMove);
		Host.Run(6);
		joueur.At(-190, 45, 46); Host.Run(0.5f);
		Assert.Equal(new Vector3(-190, 45, 43.5f), joueur.g.transform.position);
		Assert.True(Drew("qte"));
		Host.Click(512, 384); Host.Step(); Host.Step();
		Assert.True(dino.IsPlaying("PCsucces"));
		Assert.True(Player_Controller.CanMove);
		Host.Run(3.5f);
		Assert.Same(qte.Glass2, vitre.renderer.material);
		Host.Run(4);
		Assert.Same(qte.Glass3, vitre.renderer.material);
		Host.Run(4);
		Assert.Same(qte.Glass4, vitre.renderer.material);
		joueur.At(-200, 45, 54); Host.Step();
		Assert.NotNull(GameObject.Find("VitreBrisee(Clone)"));
		Assert.True(dino.IsPlaying("porteOeil"));
		Host.Run(1.1f);
		Assert.True(Drew("qte"));
		Host.Click(512, 384); Host.Step(); Host.Step();
		Assert.True(dino.IsPlaying("Pousser"));
		Host.Run(3.3f);
		Assert.Contains(Host.Drawn, d => d.what == "qte" && d.rect.x == 100 && d.rect.y == 100);
		Host.Click(110, 110); Host.Step(); Host.Run(2.1f);
		Assert.False(GameObject.Find("Barre_Fer").renderer.enabled);
		Assert.True(GameObject.Find("tuyaux_casse").renderer.enabled);
		Assert.True(dino.IsPlaying("portebouge"));
		Assert.True(Player_Controller.CanMove);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G6_Rules_ALostPromptSendsTheDeinonychusAfterThePlayerAndPutsHimBackAtTheStart()
	{
		DeynoScene();
		Host.Run(8);
		joueur.At(-190, 45, 46); Host.Run(4);
		Assert.True(prompt.CompteARebour < 0 && deyno.Fail);
		Assert.Contains("deyno_cri", Host.Sounds);
		Assert.True(deyno.animation.IsPlaying("Course"));
		StepUntil(() => deyno.animation.IsPlaying("Saut"));
		Assert.InRange(Vector3.Distance(deyno.transform.position, joueur.g.transform.position), 0, 4);
		Host.Run(1);
		Assert.Equal(new Vector3(-180, 50, 47), joueur.g.transform.position);
		Assert.Equal(new Vector3(-200, 45, 40), deyno.transform.position);
		Assert.False(deyno.Fail);
		Assert.Empty(Host.Errors);
	}

	// MovieJT with the hangar it hides during the movie.
	static MovieJT MovieJTScene(bool begin)
	{
		foreach (string n in new[] { "Hangar_Sol", "Mesh_Mur_separation" }) With<AudioSource>(Obj(n)).clip = Clip(n);
		foreach (string n in new[] { "Hangar", "Import_Separation", "Light", "DesactiveDuringMovie" }) Obj(n);
		MovieJT m = Make<MovieJT>("MovieJT");
		m.begin = begin; m.MovieSequence = new MovieTexture { name = "film_jt", audioClip = Clip("son_jt") };
		With<GUITexture>(m.gameObject).enabled = false; With<AudioSource>(m.gameObject).playOnAwake = false;
		return m;
	}

	[Fact]
	public void G7_CallButtonBringsTheLiftDoorsOpenAndCloseAndTheRideDownEndsTheLevel()
	{
		Script_MusiqueHangar.Cinematic = false; GeneralLabo.StateGame = 2;
		Player p = PlayerAt(0, 44, 9);
		Anim(Obj("Scene_QTE_2_3_Dino_V2"), "portebouge", "chargeAss");
		Animation doors = Anim(Obj("Scene_QTE_2_3_Ascenseur_V2"), "Open", "Close");
		foreach (string n in new[] { "MoteurAscensseur", "MusicAscensseur" }) With<AudioSource>(Obj(n)).clip = Clip(n);
		Obj("Dummyqte3");
		MovieJT movie = MovieJTScene(false);
		QTE_Ascenseur call = Make<QTE_Ascenseur>("Appel");
		call.transform.position = new Vector3(0, 44, 10); call.OpenDoorImage = Tex("appel");
		call.Open = Clip("portes_ouvrir"); call.Close = Clip("portes_fermer");
		call.Ascenseur = Obj("Ascenseur"); With<AudioSource>(call.Ascenseur).playOnAwake = false; With<AudioSource>(call.gameObject).clip = Clip("ding");
		Ascenceur cabine = Make<Ascenceur>("Cabine");
		cabine.transform.position = new Vector3(20, 44, 0); Make<Boutton>("Bouton");
		Obj("DummyLift", 20, 44, 0, "DummyAscenceur").transform.parent = cabine.transform;
		Host.Step();
		Host.Click(512, 384); Host.Step(); Host.Step();
		Assert.Null(GameObject.Find("Dummyqte3"));
		Assert.Contains("MoteurAscensseur", Host.Sounds);
		StepUntil(() => doors.IsPlaying("Open"));
		Assert.Equal(44f, call.Ascenseur.transform.position.y);
		Assert.Equal("portes_ouvrir", Host.Sounds.Last());
		Assert.Equal(44f, cabine.transform.position.y);
		p.At(0, 44, 1); Host.Run(1.1f);
		Assert.True(doors.IsPlaying("Close"));
		Assert.Contains("portes_fermer", Host.Sounds);
		Assert.Contains("MusicAscensseur", Host.Sounds);
		Ride(p, call.Ascenseur, () => movie.Active);
		Assert.True(call.Ascenseur.transform.position.y < 1.5f);
		Assert.True(Script_MusiqueHangar.Cinematic);
		Host.Step();
		Assert.Equal(4, GeneralLabo.StateGame);
		Assert.True(movie.MovieSequence.isPlaying);
		Assert.Equal(44f, cabine.transform.position.y);
		Assert.Empty(Host.LevelRequests);
		Ride(p, cabine.gameObject, () => Host.LevelRequests.Count > 0);
		Assert.Equal(new[] { "scMovie" }, Host.LevelRequests);
		Assert.Equal(2, MovieSrc.Cinematique);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G8_MoviesPlayFullScreenForTheirTimeThenAskForTheirNextLevel()
	{
		MovieJT jt = MovieJTScene(false);
		MovieSrc src = Make<MovieSrc>("Intro");
		src.MovieSequence = new MovieTexture { name = "film_intro" }; With<GUITexture>(src.gameObject).enabled = false;
		Movie web = Make<Movie>("Sequence"); With<GUITexture>(web.gameObject).enabled = false;
		Host.Step();
		Rect full = new Rect(0, 0, Screen.width, Screen.height);
		Assert.True(src.guiTexture.enabled && src.MovieSequence.isPlaying);
		Assert.Equal(full, src.guiTexture.GetScreenRect());
		Assert.True(web.guiTexture.enabled && ((MovieTexture)web.guiTexture.texture).isPlaying);
		Assert.Equal("Sequence01", web.guiTexture.texture.name);
		Assert.False(jt.MovieSequence.isPlaying);
		jt.Active = true; Host.Step();
		Assert.True(jt.MovieSequence.isPlaying && jt.guiTexture.enabled);
		Assert.Equal(full, jt.guiTexture.GetScreenRect());
		Assert.False(GameObject.Find("Hangar_Sol").audio.isPlaying);
		Assert.Null(GameObject.Find("Hangar"));
		Assert.Contains("son_jt", Host.Sounds);
		Host.Run(33.1f, 0.1f);
		Assert.Contains("./scgrp1.unity3d", Host.LevelRequests);
		Assert.DoesNotContain("scLaboratoire", Host.LevelRequests);
		Host.Run(121, 0.1f);
		Assert.Contains("scLaboratoire", Host.LevelRequests);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G8_Rules_EscapeAndReturnSkipMovieJTAndTheOpeningMovieGivesTheLabBack()
	{
		MovieJT jt = MovieJTScene(true);
		GameObject hidden = GameObject.Find("DesactiveDuringMovie");
		Host.Step();
		Assert.False(hidden.active);
		jt.Active = true; Host.Run(10);
		Assert.Equal(4, GeneralLabo.StateGame);
		Assert.Empty(Host.LevelRequests);
		Tap("escape");
		Assert.Contains("./scgrp1.unity3d", Host.LevelRequests);
		Tap("return");
		Assert.Equal(1, GeneralLabo.StateGame);
		Assert.True(hidden.active && GameObject.Find("Hangar") != null);
		Assert.Null(GameObject.Find("MovieJT"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G9_HangarMusicFollowsItsFlags()
	{
		GamePinceScript.beginHangarMusic = Script_MusiqueHangar.QTEActive = Script_MusiqueHangar.Cinematic = false;
		Script_MusiqueHangar music = Make<Script_MusiqueHangar>("Musique");
		music.HangarMusic = Clip("hangar"); music.QTEMusic = Clip("qte"); With<AudioSource>(music.gameObject).playOnAwake = false;
		Host.Run(1);
		Assert.False(music.audio.isPlaying);
		GamePinceScript.beginHangarMusic = true; Host.Step(); Host.Step();
		Assert.True(music.audio.isPlaying && music.audio.loop);
		Assert.Equal("hangar", music.audio.clip.name);
		Assert.Equal(0.8f, music.audio.volume);
		Script_MusiqueHangar.QTEActive = true; Host.Step(); Host.Step();
		Assert.Equal("qte", Host.Sounds.Last());
		Assert.Equal(0.3f, music.audio.volume);
		Script_MusiqueHangar.QTEActive = false; Host.Step(); Host.Step();
		Assert.Equal(new[] { "hangar", "qte", "hangar" }, Host.Sounds);
		Script_MusiqueHangar.Cinematic = true; Host.Step();
		Assert.False(music.audio.isPlaying);
	}

	[Fact]
	public void G10_ScreensSwapTexturesInTimeUVsScrollAndTheTestLabelDraws()
	{
		Directory.CreateDirectory(Path.Combine("Assets", "Resources", "Couloir"));
		for (int i = 0; i < 6; i++) File.WriteAllBytes(Path.Combine("Assets", "Resources", "Couloir", "couloir-ecran-texte-alt-" + i + ".png"), new byte[0]);
		GameObject plane = Obj("Plane"); With<MeshRenderer>(plane);
		Make<TypingScreen>("Typing");
		ScreenTexture ecran = Make<ScreenTexture>("Ecran");
		ecran.Texture1 = Tex("e1"); ecran.Texture2 = Tex("e2"); ecran.Texture3 = Tex("e3"); ecran.TimeAfterOneImage = 1; With<MeshRenderer>(ecran.gameObject);
		ScrollingUVs uv = Make<ScrollingUVs>("Spot");
		uv.uvAnimationRate = new Vector2(0.5f, 0); With<MeshRenderer>(uv.gameObject);
		With<Camera>(Obj("CustomCamera"));
		GuiTest label = Make<GuiTest>("Label");
		label.myTarget = Obj("Cible", 0, 0, 10); label.myText = "Salle des machines";
		Host.Step();
		Assert.Null(plane.renderer.material.mainTexture);
		Assert.True(Drew("Salle des machines"));
		Host.Run(0.55f);
		Assert.Equal("Couloir/couloir-ecran-texte-alt-0", plane.renderer.material.mainTexture.name);
		Host.Run(0.5f);
		Assert.Equal("Couloir/couloir-ecran-texte-alt-1", plane.renderer.material.mainTexture.name);
		Assert.Equal("e2", ecran.renderer.material.mainTexture.name);
		Host.Run(1);
		Assert.Equal("e3", ecran.renderer.material.mainTexture.name);
		Host.Run(1.1f);
		Assert.Equal("e1", ecran.renderer.material.mainTexture.name);
		Assert.Equal(0.5f * Time.time, uv.renderer.material.mainTextureOffset.x, 3);
		Assert.Empty(Host.Errors);
	}
}
