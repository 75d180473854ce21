// Group C part 1 (C1-C7): player, camera, vision modes, dart rifle, ammo pick-up, HUD, dialogs.
using System.Linq;
using UnityEngine;
using Xunit;

public class GroupC1Tests : Scene
{
	/// <summary>
	/// xUnit makes a new instance for each test, but the game scripts' static fields live on
	/// between tests, so they are reset here to the values every test starts from.
	/// </summary>
	public GroupC1Tests()
	{
		Player_Controller.CanMove = true; Player_Controller.StopAnimation = false;
		Player_Camera.CameraType = 1; Player_Camera.AngleRotateOnPlayer = 0; Player_Camera.LerpOnCamera = true; Player_Camera.Smooth = 20;
		Player_Camera.ActiveMouseForRotate = true; Player_Camera.DirectFirstPersonne = Vector3.zero;
		CB_ModeVision.CB_ModeVisionActive = CB_ModeVision.CB_ModeShootActive = CB_ModeVision.CB_ModeJumelleActive = CB_ModeVision.booleenTRex = false;
		CB_Tir.CB_Cible = null;
	}

	static Texture2D Tex(string n) { return new Texture2D(0, 0) { name = n }; }
	static AudioClip Clip(string n) { return new AudioClip { name = n }; }
	static void Near(float want, float got, float tol = 0.05f) { Assert.InRange(got, want - tol, want + tol); }
	static void Near(Vector3 want, Vector3 got, float tol = 0.05f) { Assert.True(Vector3.Distance(want, got) < tol, want + " <> " + got); }
	/// <summary>
	/// Single fails when the item was drawn zero or several times, so each lookup also checks it
	/// was drawn exactly once.
	/// </summary>
	static Drawn Find(string what) { return Host.Drawn.Single(d => d.what == what); }
	static void At(string what, float x, float y, float w, float h) { Rect r = Find(what).rect; Assert.True(Mathf.Abs(r.x - x) + Mathf.Abs(r.y - y) + Mathf.Abs(r.width - w) + Mathf.Abs(r.height - h) < 0.01f, what + " at " + r); }
	static void Keys(bool down, params string[] keys) { foreach (string k in keys) if (down) Input.Press(k); else Input.Release(k); }

	/// <summary>Landevik as the level holds him: Player tag, on Ignore Raycast, controller (with clips and footsteps), rifle, meshes.
	/// Without the Player_Controller he stands still (nothing here plays the ground under the controller's gravity).</summary>
	static GameObject Player(bool controller = true)
	{
		GameObject p = new GameObject("Landevik") { tag = "Player", layer = 2 };
		p.AddComponent<CharacterController>();
		if (controller)
		{
			Animation a = p.AddComponent<Animation>();
			foreach (string n in "Stand01 Stand02 Stand03 Stand04 Stand05 Stand06 Walk Run SpeedRun BackWalk RightWalk LeftWalk InAir".Split(' ')) a.AddClip(new AnimationClip { length = 1f }, n);
			p.AddComponent<AudioSource>();
			Player_Controller pc = p.AddComponent<Player_Controller>();
			pc.Sable = Clip("sable"); pc.Eau = Clip("eau"); pc.Metal = Clip("metal"); pc.Beton = Clip("beton");
		}
		// Three darts at most. The tests count on NbTir starting at this maximum (3 in C4), so C5
		// sets its 5 before the first frame.
		CB_Tir tir = p.AddComponent<CB_Tir>(); tir.CB_MaxFlechette = 3; tir.CY_SonFusilTir = Clip("tir");
		GameObject grp = new GameObject("GRP_LANDEVIK"); grp.transform.parent = p.transform;
		// Shown finds these meshes by the path Landevik/GRP_LANDEVIK/<name>; C3 expects scope mode
		// to hide all three.
		foreach (string n in new[] { "fusilhypo", "landevik", "lunettes" }) { GameObject m = new GameObject(n); m.AddComponent<MeshRenderer>(); m.transform.parent = grp.transform; }
		return p;
	}

	static Camera Cam(GameObject target)
	{
		GameObject c = new GameObject("Main Camera") { tag = "MainCamera" };
		Camera cam = c.AddComponent<Camera>();
		if (target != null) c.AddComponent<Player_Camera>().PlayerTarget = target;
		return cam;
	}

	static CB_ModeVision Vision()
	{
		CB_ModeVision v = Make<CB_ModeVision>("ModeVision");
		v.CB_ToucheJumelle = KeyCode.J; v.CB_ToucheViseur = KeyCode.V;
		v.CB_Viseur = Tex("viseur"); v.CB_Jumelle = Tex("jumelle"); v.CB_FiltreVision = Tex("filtre");
		v.CY_SonZoom = Clip("zoom"); v.CB_ActivationVision = Clip("activation");
		return v;
	}

	/// <summary>
	/// Worked speeds from the assertions: running covers 3 units a second. Sprinting covers 10
	/// while fatigue drops from 25 to 23, and the ctrl walk covers 1 while it recovers to 23.5,
	/// with pitch 1.3, 1.5 and 1. With AngleRotateOnPlayer at -90, forward becomes +x. Off the
	/// ground he falls 20 units in half a second.
	/// </summary>
	[Fact]
	public void C1_ZQSDMoveThroughTheControllerWithGravityShiftSprintsAndTiresCtrlWalksEscapeAsksMenu()
	{
		GameObject p = Player();
		Player_Controller pc = p.GetComponent<Player_Controller>();
		Host.Step();
		Vector3 at = p.transform.position;
		Input.Press("z"); Host.Run(1);
		Near(at + new Vector3(0, 0, 3), p.transform.position, 0.1f);
		Assert.True(p.animation.IsPlaying("Run"));
		Assert.True(p.audio.isPlaying); Assert.Equal("sable", p.audio.clip.name); Assert.Equal(1.3f, p.audio.pitch);
		at = p.transform.position;
		Input.Press("left shift"); Host.Run(1);
		Near(10, p.transform.position.z - at.z, 0.1f); Near(23, pc.Fatigue, 0.1f);
		Assert.True(p.animation.IsPlaying("SpeedRun")); Assert.Equal(1.5f, p.audio.pitch);
		at = p.transform.position;
		Keys(false, "left shift"); Input.Press("left ctrl"); Host.Run(1);
		Near(1, p.transform.position.z - at.z, 0.1f); Near(23.5f, pc.Fatigue, 0.1f);
		Assert.True(p.animation.IsPlaying("Walk")); Assert.Equal(1f, p.audio.pitch);
		string[][] moves = { new[] { "s", "BackWalk" }, new[] { "d", "RightWalk" }, new[] { "q", "LeftWalk" } };
		Vector3[] ways = { new Vector3(0, 0, -1), new Vector3(3, 0, 0), new Vector3(-3, 0, 0) };
		Keys(false, "z", "left ctrl");
		for (int i = 0; i < 3; i++)
		{
			at = p.transform.position;
			Input.Press(moves[i][0]); Host.Run(1); Input.Release(moves[i][0]);
			Near(ways[i], Vector3.Scale(p.transform.position - at, new Vector3(1, 0, 1)), 0.1f);
			Assert.True(p.animation.IsPlaying(moves[i][1]));
		}
		Player_Camera.AngleRotateOnPlayer = -90;
		at = p.transform.position;
		Input.Press("z"); Host.Run(1); Input.Release("z");
		Near(new Vector3(3, 0, 0), Vector3.Scale(p.transform.position - at, new Vector3(1, 0, 1)), 0.1f);
		Host.Step(); Host.Step();
		Assert.False(p.audio.isPlaying);
		p.GetComponent<CharacterController>().isGrounded = false;
		at = p.transform.position; Host.Run(0.5f);
		Near(-20, p.transform.position.y - at.y, 0.1f);
		Assert.True(p.animation.IsPlaying("InAir"));
		Assert.Empty(Host.LevelRequests);
		Tap("escape");
		Assert.Contains("scMenu", Host.LevelRequests);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// With MaxFatigue 1 and a drain of 2 a second, the sprint lasts about half a second. The
	/// animation then falls back to Run, which covers 3 × 0.5 = 1.5 units in the next half second.
	/// Without shift, fatigue recovers 0.5 a second and stops at 1.
	/// </summary>
	[Fact]
	public void C1_FatigueRunsOutSoTheSprintFallsBackToRunThenRecoversToItsMaximum()
	{
		GameObject p = Player();
		Player_Controller pc = p.GetComponent<Player_Controller>();
		pc.MaxFatigue = 1;
		Host.Step();
		Keys(true, "z", "left shift"); Host.Run(0.3f);
		Assert.True(p.animation.IsPlaying("SpeedRun"));
		Host.Run(0.7f);
		Assert.True(pc.Fatigue < 0.1f);
		Assert.True(p.animation.IsPlaying("Run"));
		float z = p.transform.position.z;
		Host.Run(0.5f);
		Near(1.5f, p.transform.position.z - z, 0.1f);
		Keys(false, "left shift"); Host.Run(1);
		Near(0.5f, pc.Fatigue, 0.1f);
		Host.Run(2);
		Assert.Equal(1f, pc.Fatigue);
	}

	[Fact]
	public void C1_IdleTurnsToStand03AndFootstepsFollowTheGroundUnderThePlayer()
	{
		int seed = 0;
		// Takes the first seed whose first Random.Range(0, 10) is 1 and sets it again, so the next
		// draw gives 1; the idle checks below rely on that value.
		do Random.seed = ++seed; while (Random.Range(0, 10) != 1);
		Random.seed = seed;
		GameObject p = Player();
		Player_Controller pc = p.GetComponent<Player_Controller>();
		Host.Step();
		Assert.True(p.animation.IsPlaying("Stand02"));
		Host.Run(2.1f);
		Assert.True(p.animation.IsPlaying("Stand03"));
		pc.AudioInLaboratoire = true;
		p.layer = 0; // the lab's ray starts inside his own controller, which it does not detect
		// The box spans y -1.2 to -1.0 (centre -1.1, height 0.2), below the player at y 1; with
		// AudioInLaboratoire on, the step plays the metal clip.
		GameObject sol = new GameObject("Sol") { tag = "Metal" };
		sol.transform.position = new Vector3(0, -1.1f, 0);
		sol.AddComponent<BoxCollider>().size = new Vector3(10, 0.2f, 10);
		p.transform.position = Vector3.up;
		Input.Press("z"); Host.Step();
		Assert.Equal("metal", p.audio.clip.name);
		pc.AudioInLaboratoire = false; p.layer = 2;
		GameObject riviere = new GameObject("RIVIERE");
		// This box spans y -1.2 to 1.2, so the player at y 1 stands inside it and steps sound of
		// water; moved 100 away, they fall back to sand.
		riviere.AddComponent<BoxCollider>().size = new Vector3(10, 2.4f, 10);
		p.transform.position = Vector3.up;
		Host.Step();
		Assert.Equal("eau", p.audio.clip.name);
		riviere.transform.position = new Vector3(100, 0, 0);
		Host.Step();
		Assert.Equal("sable", p.audio.clip.name);
		Assert.True(p.audio.isPlaying);
	}

	static void LooksAtHeadFromTheCircle(Camera cam, GameObject p)
	{
		// The camera must sit 3.5 above the player and 5 away horizontally, looking at a point 4
		// above his feet.
		Vector3 c = cam.transform.position, t = p.transform.position;
		Near(3.5f, c.y - t.y); Near(5, Vector3.Distance(new Vector3(c.x, 0, c.z), new Vector3(t.x, 0, t.z)));
		Assert.True(Vector3.Angle(cam.transform.forward, t + Vector3.up * 4 - c) < 1, "camera looks away from the player");
	}

	/// <summary>
	/// The field of view is forced to 60. Mouse X moves AngleRotateOnPlayer from
	/// AngleRotateOnStart's 30 to -70, and the orbit turns by the same 100 degrees. Type 2 takes
	/// the QTE position and rotation. Type 3 is first person 4.5 above the player, where a large
	/// downward Mouse Y clamps the pitch at 90 and the camera looks straight down.
	/// </summary>
	[Fact]
	public void C2_CameraOrbitsLookingAtThePlayerTurnsWithTheMouseThenQTEPlacementAndFirstPerson()
	{
		GameObject p = new GameObject("Landevik");
		p.transform.position = new Vector3(10, 0, 5);
		Camera cam = Cam(p); cam.fieldOfView = 30;
		cam.GetComponent<Player_Camera>().AngleRotateOnStart = 30;
		Host.Run(2);
		Assert.Equal(60f, cam.fieldOfView);
		LooksAtHeadFromTheCircle(cam, p);
		Vector3 before = cam.transform.position - p.transform.position;
		Input.SetAxis("Mouse X", 100); Host.Run(0.5f); Input.SetAxis("Mouse X", 0);
		Near(-70, Player_Camera.AngleRotateOnPlayer, 0.5f);
		Host.Run(2);
		LooksAtHeadFromTheCircle(cam, p);
		Vector3 after = cam.transform.position - p.transform.position;
		Near(100, Vector3.Angle(new Vector3(before.x, 0, before.z), new Vector3(after.x, 0, after.z)), 0.5f);
		Player_Camera.CameraType = 2; Player_Camera.PosCamera_QTE = new Vector3(1, 2, 3); Player_Camera.RotCamera_QTE = Quaternion.Euler(0, 90, 0);
		Host.Run(2);
		Near(new Vector3(1, 2, 3), cam.transform.position);
		Assert.True(Quaternion.Angle(Quaternion.Euler(0, 90, 0), cam.transform.rotation) < 1);
		Player_Camera.CameraType = 3;
		Input.SetAxis("Mouse Y", -1000); Host.Run(2);
		Near(p.transform.position + Vector3.up * 4.5f, cam.transform.position);
		Assert.Equal(90f, Player_Camera.DirectFirstPersonne.x);
		Assert.True(Vector3.Angle(Vector3.down, cam.transform.forward) < 1);
		Assert.Empty(Host.Errors);
	}

	static bool Shown(string mesh) { return GameObject.Find("Landevik/GRP_LANDEVIK/" + mesh).renderer.enabled; }

	/// <summary>
	/// V enters scope mode: type 3, field of view 50, meshes hidden, reticle drawn. One frame of
	/// wheel takes 50 to 45, holding it reaches the floor of 5, and the reverse wheel stops at 50.
	/// V again restores type 1, 60 and the meshes; J toggles the binoculars with their filter.
	/// </summary>
	[Fact]
	public void C3_ScopeAndBinocularKeysEnterAndLeaveTheirModesAndTheWheelZoomsWithinBounds()
	{
		GameObject p = Player();
		Camera cam = Cam(p);
		Vision();
		Host.Step();
		Tap("v");
		Assert.True(CB_ModeVision.CB_ModeVisionActive && CB_ModeVision.CB_ModeShootActive && !CB_ModeVision.CB_ModeJumelleActive);
		Assert.Equal(3, Player_Camera.CameraType); Assert.Equal(50f, cam.fieldOfView);
		Assert.False(Shown("fusilhypo") || Shown("landevik") || Shown("lunettes"));
		Assert.True(Drew("viseur")); Assert.False(Drew("jumelle"));
		Assert.Contains("activation", Host.Sounds);
		Input.SetAxis("Mouse ScrollWheel", 1); Host.Step();
		Assert.Equal(45f, cam.fieldOfView); Assert.Contains("zoom", Host.Sounds);
		Host.Run(0.5f);
		Assert.Equal(5f, cam.fieldOfView);
		Input.SetAxis("Mouse ScrollWheel", -1); Host.Run(0.5f); Input.SetAxis("Mouse ScrollWheel", 0);
		Assert.Equal(50f, cam.fieldOfView);
		Tap("v");
		Assert.False(CB_ModeVision.CB_ModeVisionActive || CB_ModeVision.CB_ModeShootActive);
		Assert.Equal(1, Player_Camera.CameraType); Assert.Equal(60f, cam.fieldOfView);
		Assert.True(Shown("fusilhypo") && Shown("landevik") && Shown("lunettes"));
		Assert.False(Drew("viseur"));
		Tap("j");
		Assert.True(CB_ModeVision.CB_ModeJumelleActive && !CB_ModeVision.CB_ModeShootActive);
		Assert.True(Drew("jumelle") && Drew("filtre")); Assert.Equal(3, Player_Camera.CameraType);
		Tap("j");
		Assert.False(CB_ModeVision.CB_ModeVisionActive || CB_ModeVision.CB_ModeJumelleActive);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Once booleenTRex is set, the next frame forces scope mode, and neither V nor J then leaves
	/// it or switches to the binoculars.
	/// </summary>
	[Fact]
	public void C3_BooleenTRexForcesTheScopeWhichTheKeysThenCannotLeave()
	{
		Camera cam = Cam(Player());
		Vision();
		Host.Step();
		CB_ModeVision.booleenTRex = true;
		Host.Step();
		Assert.True(CB_ModeVision.CB_ModeVisionActive && CB_ModeVision.CB_ModeShootActive);
		Assert.Equal(3, Player_Camera.CameraType);
		Tap("v"); Tap("j");
		Assert.True(CB_ModeVision.CB_ModeShootActive && !CB_ModeVision.CB_ModeJumelleActive);
		Assert.Equal(50f, cam.fieldOfView);
	}

	/// <summary>The rifle's scene: player, a camera at (0, 2, 0) looking along z, the dart prefab, the Terrain, an iguanodon ahead.</summary>
	GameObject Rifle(out CB_Tir tir)
	{
		tir = Player().GetComponent<CB_Tir>();
		Cam(null).transform.position = new Vector3(0, 2, 0);
		tir.CB_SeringueHypodermique = Host.Prefab(Make<CB_Flechette>("Flechette")).transform;
		tir.CB_DEBUG_TOUCHE_AJOUT_FLECHETTE = KeyCode.F;
		new GameObject("Terrain").AddComponent<TerrainCollider>();
		GameObject dino = new GameObject("Iguanodon");
		// A default BoxCollider is one unit deep, so the iguanodon centred at z 10.5 shows its
		// front face at z 10, where C4 expects the dart from the camera at (0, 2, 0).
		dino.transform.position = new Vector3(0, 2, 10.5f);
		dino.AddComponent<BoxCollider>();
		dino.AddComponent<CB_UpdateIguanodon>();
		Host.Step();
		return dino;
	}

	static GameObject[] Darts() { return Host.Objects.Where(g => g.name == "Flechette(Clone)").ToArray(); }

	/// <summary>
	/// A click at the screen centre in scope mode spends one dart (3 to 2), marks the iguanodon as
	/// target and as shot, and puts the dart on its face at (0, 2, 10) pointing along z. After 3 s
	/// the dart lies at (0, 0.1, 10) and the target is cleared; E also fires.
	/// </summary>
	[Fact]
	public void C4_InScopeModeAClickOrEFiresADartAtTheTargetWhichThenSettlesOnTheTerrain()
	{
		CB_Tir tir;
		GameObject dino = Rifle(out tir);
		CB_ModeVision.CB_ModeShootActive = true;
		Host.Click(512, 384); Host.Step();
		Assert.Equal(2, tir.NbTir);
		Assert.Same(dino, CB_Tir.CB_Cible);
		Assert.True(dino.GetComponent<CB_UpdateIguanodon>().CB_Shooted);
		Assert.Contains("tir", Host.Sounds);
		GameObject dart = Assert.Single(Darts());
		Near(new Vector3(0, 2, 10), dart.transform.position);
		Near(Vector3.forward, dart.transform.forward);
		Assert.Same(dino, dart.GetComponent<CB_Flechette>().CB_ObjectTouche);
		Host.Run(3);
		Near(new Vector3(0, 0.1f, 10), dart.transform.position, 0.01f);
		Assert.Null(CB_Tir.CB_Cible);
		Tap("e");
		Assert.Equal(1, tir.NbTir);
		Assert.Equal(2, Darts().Length);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Outside scope mode a click fires nothing, and with no darts nothing flies. With
	/// booleenMunitionTRex off, a dart flies but the count stays 3. Pitched 60 degrees down, the
	/// ray from height 2 meets the Terrain at z = 2 / tan 60° ≈ 1.15, where the dart stays.
	/// </summary>
	[Fact]
	public void C4_NoShotOutOfScopeOrWithoutDartsNoDartUsedOffTRexAmmoADartOnTheTerrainStays()
	{
		CB_Tir tir;
		Rifle(out tir);
		Host.Click(512, 384); Host.Step();
		Assert.Equal(3, tir.NbTir); Assert.Empty(Darts());
		CB_ModeVision.CB_ModeShootActive = true;
		tir.booleenMunitionTRex = false;
		Host.Click(512, 384); Host.Step();
		Assert.Equal(3, tir.NbTir); Assert.Single(Darts());
		tir.NbTir = 0;
		Host.Click(512, 384); Host.Step();
		Assert.Single(Darts()); Assert.Null(CB_Tir.CB_Cible);
		Tap("f");
		Assert.Equal(3, tir.NbTir);
		Camera.main.transform.rotation = Quaternion.Euler(60, 0, 0);
		Host.Click(512, 384); Host.Step();
		GameObject dart = Darts().Last();
		Assert.Equal("Terrain", CB_Tir.CB_Cible.name);
		Host.Run(1);
		Near(new Vector3(0, 0, 2 / Mathf.Tan(60 * Mathf.Deg2Rad)), dart.transform.position, 0.01f);
	}

	GameObject Munition(bool infinite)
	{
		// The box stands 3 units ahead of the player at the origin, inside the glyphs' appearance
		// distance of 10, so they grow past scale 0.2 within half a second.
		GameObject m = new GameObject("Munition");
		m.transform.position = new Vector3(0, 0, 3);
		m.AddComponent<BoxCollider>().isTrigger = true;
		m.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Diffuse"));
		CB_Munition mu = m.AddComponent<CB_Munition>(); mu.CB_Infinite = infinite; mu.CB_SonRecharge = Clip("recharge");
		m.AddComponent<CB_Halo>();
		for (int i = 0; i < 2; i++) { CB_Glyphe g = Make<CB_Glyphe>("Glyphe"); g.CB_DistanceApparition = 10; g.transform.parent = m.transform; }
		return m;
	}

	static CB_Glyphe[] Glyphs(GameObject m) { return m.GetComponentsInChildren<CB_Glyphe>().Where(g => g.gameObject != m).ToArray(); }

	/// <summary>
	/// Entering with 1 dart refills to the maximum of 5, plays the reload sound, turns the halo off
	/// and makes the glyphs vanish within a second. Afterwards the box gives nothing, and it stays
	/// a trigger until the player leaves, when it turns solid.
	/// </summary>
	[Fact]
	public void C5_EnteringRefillsTheDartsOnceGlyphsVanishHaloGoesOffAndItTurnsSolidOnceLeft()
	{
		GameObject p = Player(false);
		CB_Tir tir = p.GetComponent<CB_Tir>(); tir.CB_MaxFlechette = 5;
		GameObject m = Munition(false);
		Host.Run(0.5f);
		Assert.All(Glyphs(m), g => Assert.True(g.transform.localScale.x > 0.2f));
		tir.NbTir = 1;
		Host.Trigger(m, "OnTriggerEnter", p.collider);
		Assert.Equal(5, tir.NbTir);
		Assert.Contains("recharge", Host.Sounds);
		Assert.False(m.GetComponent<CB_Halo>().enabled);
		Assert.All(Glyphs(m), g => Assert.True(g.CB_DisparitionGlyphe));
		Host.Run(1);
		Assert.Empty(Glyphs(m));
		tir.NbTir = 2;
		Host.Trigger(m, "OnTriggerEnter", p.collider);
		Assert.Equal(2, tir.NbTir);
		Assert.True(m.collider.isTrigger);
		Host.Trigger(m, "OnTriggerExit", p.collider);
		Assert.False(m.collider.isTrigger);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// At full ammo nothing is taken: the halo stays on and no reload sound plays, though the same
	/// box still refills once the count is 0. The infinite box refills on each entry and, when
	/// left, keeps its trigger, halo and glyphs.
	/// </summary>
	[Fact]
	public void C5_AtFullAmmoNothingIsTakenAndAnInfiniteBoxRefillsEveryTimeAndStaysAPickUp()
	{
		GameObject p = Player(false);
		CB_Tir tir = p.GetComponent<CB_Tir>(); tir.CB_MaxFlechette = 5;
		GameObject once = Munition(false), always = Munition(true);
		once.name = "Once";
		Host.Step();
		Host.Trigger(once, "OnTriggerEnter", p.collider);
		Assert.True(once.GetComponent<CB_Halo>().enabled);
		Assert.DoesNotContain("recharge", Host.Sounds);
		tir.NbTir = 0;
		Host.Trigger(once, "OnTriggerEnter", p.collider);
		Assert.Equal(5, tir.NbTir);
		for (int i = 0; i < 2; i++)
		{
			tir.NbTir = 0;
			Host.Trigger(always, "OnTriggerEnter", p.collider);
			Assert.Equal(5, tir.NbTir);
		}
		Host.Trigger(always, "OnTriggerExit", p.collider);
		Assert.True(always.collider.isTrigger);
		Assert.True(always.GetComponent<CB_Halo>().enabled);
		Assert.All(Glyphs(always), g => Assert.False(g.CB_DisparitionGlyphe));
	}

	/// <summary>
	/// On a 1024 × 768 screen the cursor is hidden and the frame covers it all. The dart count 3
	/// sits at (860, 720) and the truncated distance to the objective (20) at (795, 710). The
	/// fatigue bar is 120 wide when full and scales with fatigue: 23 / 25 × 120 ≈ 110 after a
	/// second of sprint. The pointer for the mouse at y 700 is drawn at y 68 = 768 - 700. In vision
	/// mode only two items are drawn.
	/// </summary>
	[Fact]
	public void C6_HUDDrawsItsFrameAmmoDistanceToTheObjectiveFatigueBarAndThePointerWhenOn()
	{
		GameObject p = Player();
		CB_HUDGeneral h = Make<CB_HUDGeneral>("HUD");
		h.CB_HUD = Tex("hud"); h.CB_Pointeur = Tex("pointeur"); h.LT_BarreFatigue = Tex("fatigue");
		h.CB_HUDActif = true; h.CB_DEBUG_TOUCHE_CURSEUR = KeyCode.P; h.CB_Style = new GUIStyle();
		Minimap2 mm = Make<Minimap2>("Minimap");
		h.CB_GOHUD = mm.gameObject;
		mm.objectif = new GameObject("Objectif");
		mm.objectif.transform.position = new Vector3(0, 0, 20);
		Host.Step();
		Assert.False(Screen.showCursor);
		At("hud", 0, 0, 1024, 768);
		At("3", 860, 720, 100, 100);
		At(((int)Vector3.Distance(p.transform.position, mm.objectif.transform.position)).ToString(), 795, 710, 100, 100);
		At("fatigue", 853, 688, 120, 5);
		Assert.False(Drew("pointeur"));
		Keys(true, "z", "left shift"); Host.Run(1); Keys(false, "z", "left shift");
		Host.Step();
		Near(23f / 25 * 120, Find("fatigue").rect.width, 1);
		Find(((int)Vector3.Distance(p.transform.position, mm.objectif.transform.position)).ToString());
		Tap("p");
		Input.MoveMouse(100, 700); Host.Step();
		At("pointeur", 100, 68, 30, 30);
		CB_ModeVision.CB_ModeVisionActive = true; mm.objectif = null;
		Host.Step();
		Assert.False(Drew("hud") || Drew("3"));
		Assert.Equal(2, Host.Drawn.Count);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void C7_DialogLinesWhileEnabledFloatingAndHUDTextsReturnClosesAndEShowsItsHelpWhileHeld()
	{
		GameObject hud = new GameObject("HUD");
		hud.AddComponent<CB_HUDGeneral>().CB_Style = new GUIStyle();
		SetTexteEvent dialog = hud.AddComponent<SetTexteEvent>();
		dialog.Chaine = new[] { "Bonjour", "Suite" }; dialog.BoiteDeDialogue = Tex("boite");
		hud.AddComponent<ActiverTexte>();
		hud.AddComponent<AfficherTexte>();
		GameObject fusil = new GameObject("FusilEvent");
		fusil.AddComponent<AfficherTexte>();
		fusil.AddComponent<ActiverFusilEvent>();
		GameObject aide = new GameObject("Aide");
		aide.AddComponent<e>().Touche = "h";
		aide.AddComponent<SetTexteEvent>().Chaine = new[] { "Aide" };
		Make<AfficheEcran>("Ecran").Chaine[0] = "Ecran";
		GameObject pl = new GameObject("Landevik") { tag = "Player" };
		pl.AddComponent<BoxCollider>();
		Host.Step();
		At("boite", 5, 450, 1014, 200);
		At("Bonjour", 50, 490, 1024, 20);
		At("Suite", 50, 510, 1024, 20);
		At("Ecran", 0, 160, 201, 201);
		Assert.False(Drew("Aide") || Drew("Munitions Recuperees"));
		Host.Trigger(fusil, "OnTriggerEnter", pl.collider);
		hud.SendMessage("CB_SetNewTexteInHUD", "Objectif: le nid");
		Host.Step();
		At("Munitions Recuperees", 512, 384, 400, 30);
		At("Objectif: le nid", 175, 20, 1024, 20);
		Input.Press("h"); Host.Step();
		Assert.True(Drew("Aide"));
		Input.Release("h"); Host.Step();
		Assert.False(Drew("Aide"));
		Tap("return");
		Assert.False(Drew("boite") || Drew("Bonjour"));
		Assert.False(hud.GetComponent<ActiverTexte>().enabled);
		Assert.True(Drew("Objectif: le nid"));
		Assert.Empty(Host.Errors);
	}
}
