// Group B: the scene bootstrap (InGame), chapter 1 (Phase_1 and its cut-scenes), the spline followers
// and the late binding, through the game's own scripts as the chapter 1 scene holds them.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds chapter 1 objects by hand, then drives the game's scripts frame by frame
/// through Host and checks which objects are active, where things stand and which sounds and texts
/// came out.
/// </summary>
public class GroupBTests : Scene
{
	GameObject landevik;

	/// <summary>
	/// The position is set after parenting, so x, y and z are world coordinates whatever the
	/// parent; the tag is set only when one is given.
	/// </summary>
	static GameObject Go(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, z);
		if (tag != null) g.tag = tag;
		return g;
	}
	/// <summary>
	/// Cut-scene scripts and spline controllers are added with on false, so they wait for the
	/// game's own code to enable them.
	/// </summary>
	static T Add<T>(GameObject g, bool on) where T : Behaviour { T c = g.AddComponent<T>(); c.enabled = on; return c; }
	/// <summary>
	/// The radius bounds B1's checks: CageA's 80 gives the 81 limit per axis, and CageBrachio's 50
	/// gives the 51 limit.
	/// </summary>
	static void Cage(GameObject g, float r) { g.AddComponent<SphereCollider>().radius = r; }
	static void Anims(GameObject g, params string[] names) { Animation a = g.AddComponent<Animation>(); foreach (string n in names) a.AddClip(new AnimationClip { length = 1f }, n); }
	static void Sound(GameObject g, string clip) { AudioSource s = g.AddComponent<AudioSource>(); s.playOnAwake = false; s.clip = new AudioClip { name = clip, length = 30f }; }
	/// <summary>
	/// Builds a root named name + "Path" whose children n0, n1, ... are the nodes, plus the
	/// follower object itself. The controller sorts nodes by name with an ordinal compare, so n0 to
	/// n9 keep their order, but ten or more nodes would put n10 before n2.
	/// </summary>
	static GameObject Spline(string name, float duration, params Vector3[] nodes)
	{
		GameObject path = Go(name + "Path"), g = Go(name);
		for (int i = 0; i < nodes.Length; i++) Go("n" + i, nodes[i].x, nodes[i].y, nodes[i].z, path);
		SplineController c = Add<SplineController>(g, false);
		c.SplineRoot = path; c.Duration = duration;
		g.AddComponent<SplineInterpolator>();
		return g;
	}
	/// <summary>
	/// GameObject.Find returns only active objects, so this reads as "is the object active".
	/// </summary>
	static bool On(string name) { return GameObject.Find(name) != null; }
	/// <summary>
	/// Steps in 0.02 s frames until done() holds or the time runs out (3 s allows 150 frames), then
	/// asserts done(), so a timeout fails the test.
	/// </summary>
	static void Until(Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds && !done(); t += 0.02f) Host.Step(0.02f);
		Assert.True(done());
	}

	// The objects InGame looks up, as the chapter 1 scene holds them (creatures before the System object).
	void Bootstrap()
	{
		// ChangementCam is static and keeps the previous test's value, so it is cleared before the
		// scene is built.
		InGame.ChangementCam = false;
		GameObject cams = Go("DummyCamera");
		Go("Main Camera", 0, 0, 0, cams).AddComponent<Camera>();
		GameObject demoCam = Go("Camera_Demo1", 0, 0, 0, cams);
		demoCam.AddComponent<Camera>(); Add<GOInfo>(demoCam, false);
		GameObject hud = Go("HUD");
		hud.AddComponent<CB_HUDGeneral>().CB_Style = new GUIStyle(); hud.AddComponent<Minimap2>();
		GameObject texts = Go("DummyText");
		foreach (string t in new[] { "Text_1", "Text_2", "Text_3" })
		{
			SetTexteEvent s = Add<SetTexteEvent>(Go(t, 0, 0, 0, texts), false);
			s.Chaine = new[] { t + " dit" }; s.BoiteDeDialogue = new Texture2D(1, 1);
		}
		landevik = Go("Landevik", 1468, 288, 554, null, "Player");
		landevik.AddComponent<CharacterController>(); landevik.AddComponent<AudioSource>();
		Anims(landevik, "Walk", "SortieArme", "Stand02", "Stand04", "Recup", "Run");
		landevik.AddComponent<Player_Controller>(); landevik.AddComponent<CB_ModeVision>(); landevik.AddComponent<CB_DegatCompsognathus>();
		Go("HelicoInGame"); Go("HelicoSpline", 0, 300, 0);
		GameObject trex = Go("TREX");
		trex.AddComponent<GOInfo>(); Anims(trex, "Course", "Cri", "Marche", "CroqueSurPlace"); Sound(trex, "cri");
		Go("BabyTRex").AddComponent<GOInfo>();
		// B1 expects TREX and BabyTRex to be moved into Cage and CageBB after one frame, and the
		// other creatures to stay inside their own cages.
		Cage(Go("Cage", 600, 100, 950), 30); Cage(Go("CageBB", 630, 100, 960), 10); Cage(Go("CageA", 0, 200, 0), 80); Cage(Go("CageBrachio", 300, 100, 0), 50);
		Go("CagePteroAttaque", 700, 250, 1200); Go("ContainerArmature");
		GameObject ptero = Go("Ptero"), brachio = Go("Brachio"), attack = Go("PteroAttaque");
		for (int i = 1; i <= 3; i++) { Go("Ptero" + i, 0, 0, 0, ptero).AddComponent<GOInfo>(); Go("PfBrachio" + i, 0, 0, 0, brachio).AddComponent<GOInfo>(); Go("pteroA" + i, 0, 0, 0, attack); }
		Go("Pluie");
		GameObject audio = Go("DummyAudio");
		// Each clip carries its source's name, which is the name Host.Sounds lists when the game
		// plays it.
		foreach (string s in new[] { "Son1", "Son2", "SonPluie", "SourceCriTRex" }) Sound(Go(s, 0, 0, 0, audio), s);
		Go("ListenerArene");
		Go("System").AddComponent<InGame>();
	}

	static void IntroSplines()
	{
		Spline("Spline_Introduction", 1, new Vector3(1400, 300, 600), new Vector3(1460, 290, 560));
		Spline("Spline_CamDemo1", 2, new Vector3(1500, 320, 700), new Vector3(1480, 310, 650), new Vector3(1470, 300, 600));
	}

	// Chapter 1: Phase_1, its triggers and cut-scenes (disabled until Phase_1 enables them), their splines.
	Phase_1 Chapter1()
	{
		Bootstrap();
		foreach (string t in new[] { "ContenerMeshLiane", "TrexDemo2", "TrexMeshLiane", "LandevikMeshLiane", "Liane_1Mesh", "Liane_2Mesh", "Liane_3Mesh" }) Go(t, 0, 0, 0, null, t);
		IntroSplines();
		Spline("Spline_CamDemo2", 1, new Vector3(700, 150, 1000), new Vector3(610, 110, 1000));
		Spline("Spline_CamDemo3", 1, new Vector3(653, 280, 1217), new Vector3(600, 200, 1000));
		Spline("Spline_Helico2", 1, new Vector3(653, 300, 1217), new Vector3(600, 250, 1000));
		Add<Demo1>(Go("Demo1"), false); Add<Demo2>(Go("Demo2"), false); Add<DemoGetFumi>(Go("DemoGetFumi"), false); Add<Demo3>(Go("Demo3"), false);
		// Trigger_2 reuses the Trigger_1 script and stands at (548, 102, 880); B2 puts Landevik at
		// (548, 102, 895) before firing it.
		Go("Trigger_1").AddComponent<Trigger_1>(); Go("Trigger_2", 548, 102, 880).AddComponent<Trigger_1>(); Go("TriggerFumi").AddComponent<TriggerFumi>();
		GameObject objectif = Go("Objectif");
		objectif.AddComponent<MeshRenderer>(); objectif.AddComponent<MiniMap>();
		Go("GlypheFumigene", 900, 100, 900); Go("PosRotCamFumi", 890, 105, 890); Go("Caisse_fumigene", 900, 100, 905);
		Go("FumiParticule").AddComponent<EllipsoidParticleEmitter>();
		Go("Phase_2").AddComponent<ScriptMainPhase_2>();
		return Go("Phase_1").AddComponent<Phase_1>();
	}

	/// <summary>
	/// Worked numbers: PfBrachio1 sits at CageBrachio + (20, 0, -20), PfBrachio3 on the cage
	/// centre, and the speeds are 5, 4, 5. Pluie follows the active camera 10 units up: (0, 10, 0)
	/// over Main Camera at the origin, then (5, 16, 7) once Camera_Demo1 at (5, 6, 7) takes over.
	/// </summary>
	[Fact]
	public void B1_InGameKeepsMainCameraMutesSoundsCagesCreaturesPlaysAmbienceAndSwitchesCamera()
	{
		Bootstrap();
		Host.EndLoad();
		Assert.True(On("Main Camera"));
		Assert.False(On("Camera_Demo1") || On("Son1") || On("Son2") || On("SonPluie") || On("SourceCriTRex"));
		Host.Step();
		Vector3 cage = GameObject.Find("Cage").transform.position, bb = GameObject.Find("CageBB").transform.position;
		Assert.True(Vector3.Distance(GameObject.Find("TREX").transform.position, cage) < 1 && Vector3.Distance(GameObject.Find("BabyTRex").transform.position, bb) < 1);
		Vector3 cageA = GameObject.Find("CageA").transform.position, cageBr = GameObject.Find("CageBrachio").transform.position;
		foreach (Transform p in GameObject.Find("Ptero").transform)
		{
			Vector3 d = p.position - cageA;
			Assert.True(Mathf.Abs(d.x) < 81 && Mathf.Abs(d.y) < 81 && Mathf.Abs(d.z) < 81);
		}
		Assert.True(Vector3.Distance(GameObject.Find("PfBrachio1").transform.position, cageBr + new Vector3(20, 0, -20)) < 0.5f);
		Assert.True(Vector3.Distance(GameObject.Find("PfBrachio3").transform.position, cageBr) < 0.5f);
		Assert.Equal(new object[] { 5, 4, 5 }, new[] { 1, 2, 3 }.Select(i => GameObject.Find("PfBrachio" + i).GetComponent<GOInfo>().m_Speed).ToArray());
		Assert.Equal(new[] { "Son1", "Son2", "SonPluie" }, Host.Sounds);
		Assert.True(GameObject.Find("SonPluie").audio.isPlaying);
		Host.Run(20, 0.05f);
		foreach (Transform p in GameObject.Find("Ptero").transform) Assert.True(Vector3.Distance(p.position, cageA) < 81);
		foreach (Transform b in GameObject.Find("Brachio").transform) Assert.True(Vector3.Distance(b.position, cageBr) < 51);
		Assert.Equal(GameObject.Find("Main Camera").transform.position + new Vector3(0, 10, 0), GameObject.Find("Pluie").transform.position);
		InGame.ActiveCam("Camera_Demo1");
		GameObject.Find("Camera_Demo1").transform.position = new Vector3(5, 6, 7);
		Host.Step();
		Assert.True(On("Camera_Demo1"));
		Assert.False(On("Main Camera"));
		Assert.Equal(new Vector3(5, 16, 7), GameObject.Find("Pluie").transform.position);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Demo1 runs first, with HUD and Main Camera off. Return closes each text. Trigger_1 starts
	/// Demo2, whose state 7 plays the T-Rex cry. State 3 aims at GlypheFumigene, and TriggerFumi
	/// starts DemoGetFumi (state 4, objective Trigger_2). State 5 holds the smoke, and Trigger_2
	/// then ends the phase, Phase_1 disabling itself and Phase_2 taking over.
	/// </summary>
	[Fact]
	public void B2_Chapter1RunsItsCutScenesInTurnMovesTheObjectiveAndHandsOverToPhase2()
	{
		Phase_1 p = Chapter1();
		Host.Step();
		Assert.True(GameObject.Find("Demo1").GetComponent<Demo1>().enabled);
		Host.Step();
		Assert.True(On("Camera_Demo1") && !On("Main Camera") && !On("HUD"));
		Until(() => p.m_Etat == 1, 3);
		Assert.True(On("Main Camera") && !On("Camera_Demo1") && On("HUD") && !GameObject.Find("Demo1").GetComponent<Demo1>().enabled);
		Assert.Same(GameObject.Find("TREX"), GameObject.Find("Objectif").GetComponent<MiniMap>().cible);
		Assert.Same(GameObject.Find("TREX"), GameObject.Find("HUD").GetComponent<Minimap2>().objectif);
		Host.Step();
		Assert.True(Drew("Text_1 dit"));
		Tap("return");
		Assert.False(Drew("Text_1 dit"));
		Host.Trigger(GameObject.Find("Trigger_1"), "OnTriggerEnter", landevik.collider);
		Host.Step();
		Demo2 d2 = GameObject.Find("Demo2").GetComponent<Demo2>();
		Assert.True(d2.enabled && p.m_Etat == 2);
		Until(() => d2.Etat == 7, 30);
		Assert.Contains("SourceCriTRex", Host.Sounds);
		Host.Step();
		Assert.True(Drew("Text_2 dit"));
		Tap("return");
		Host.Run(2);
		Assert.True(Drew("Text_3 dit"));
		Tap("return");
		Until(() => p.m_Etat == 3, 20);
		Assert.Same(GameObject.Find("GlypheFumigene"), GameObject.Find("Objectif").GetComponent<MiniMap>().cible);
		Host.Trigger(GameObject.Find("TriggerFumi"), "OnTriggerEnter", landevik.collider);
		Host.Step();
		Assert.True(p.m_Etat == 4 && GameObject.Find("DemoGetFumi").GetComponent<DemoGetFumi>().enabled);
		Assert.Same(GameObject.Find("Trigger_2"), GameObject.Find("HUD").GetComponent<Minimap2>().objectif);
		Host.Run(2.5f);
		Assert.True(p.m_Etat == 4 && On("Camera_Demo1") && landevik.animation.IsPlaying("Recup"));
		Until(() => p.m_Etat == 5, 2);
		Assert.True(p.m_GetFumi && On("Main Camera"));
		landevik.transform.position = new Vector3(548, 102, 895);
		Host.Trigger(GameObject.Find("Trigger_2"), "OnTriggerEnter", landevik.collider);
		Until(() => !p.enabled, 20);
		Assert.True(GameObject.Find("Phase_2").GetComponent<ScriptMainPhase_2>().enabled && !GameObject.Find("Demo3").GetComponent<Demo3>().enabled);
		Assert.True(GameObject.Find("FumiParticule").particleEmitter.emit);
		Assert.True(Vector3.Distance(GameObject.Find("pteroA2").transform.position, GameObject.Find("CagePteroAttaque").transform.position) < 35);
		Assert.True(On("Main Camera") && !On("Camera_Demo1"));
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// With three nodes over 2 s, one second in gives u = 0.5, s = 0.5 × 2 = 1, segment i = 1 and t
	/// = 0, so the follower and camera sit on the middle node (1480, 310, 650). At about 1.9 s
	/// Demo1 is still in state 0. Past 2 s u reaches 1, the follower snaps to the last node (1470,
	/// 300, 600) and says IsStopped, and Demo1 moves to state 1, handing back Main Camera and the
	/// Player_Controller.
	/// </summary>
	[Fact]
	public void B3_Demo1CameraTravelsItsSplineOverItsDurationAndHandsBackWhenItStops()
	{
		Bootstrap();
		IntroSplines();
		Demo1 d = Go("Demo1").AddComponent<Demo1>();
		GameObject cam = GameObject.Find("Camera_Demo1"), spline = GameObject.Find("Spline_CamDemo1");
		Host.Step();
		Host.Run(1);
		Assert.True(Vector3.Distance(new Vector3(1480, 310, 650), cam.transform.position) < 0.05f);
		Host.Run(0.9f);
		Assert.True(d.Etat == 0 && cam.active && !spline.GetComponent<SplineInterpolator>().IsStopped);
		Host.Run(0.2f);
		Assert.True(spline.GetComponent<SplineInterpolator>().IsStopped);
		Assert.Equal(new Vector3(1470, 300, 600), spline.transform.position);
		Assert.True(d.Etat == 1 && !cam.active && On("Main Camera") && landevik.GetComponent<Player_Controller>().enabled);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// abs gives the absolute value rounded to a whole number (-2.6 to 3, 2.4 to 2).
	/// TrexModeAgressif stops the player's control and vision and aims the T-Rex at him, the
	/// direction being his position minus the T-Rex's, unnormalised. The QTE button lands within x
	/// 100 to 700 and y 100 to 500.
	/// </summary>
	[Fact]
	public void B1_B4_InGameHelpersServeTheCutScenesWithBooNumbers()
	{
		Bootstrap();
		CB_Bouton_trex qte = Add<CB_Bouton_trex>(Go("BoutonQTE"), false);
		Host.Step();
		Assert.Equal(new[] { 3, 2, 7 }, new[] { InGame.abs(-2.6f), InGame.abs(2.4), InGame.abs(-7) });
		GameObject trex = GameObject.Find("TREX");
		InGame.TrexModeCharge();
		Assert.True(trex.animation.IsPlaying("Course"));
		Assert.Equal(20, trex.GetComponent<GOInfo>().m_Speed);
		landevik.transform.position = trex.transform.position + new Vector3(30, 0, 40);
		InGame.TrexModeAgressif(landevik);
		Assert.False(landevik.GetComponent<Player_Controller>().enabled || landevik.GetComponent<CB_ModeVision>().enabled);
		Assert.Equal(new Vector3(30, 0, 40), trex.GetComponent<GOInfo>().m_Direction);
		Assert.True(trex.animation.IsPlaying("CroqueSurPlace") && landevik.animation.IsPlaying("Stand04"));
		InGame.HelicoFollow(landevik);
		Assert.Equal(new Vector3(landevik.transform.position.x, 300, landevik.transform.position.z), GameObject.Find("HelicoInGame").transform.position);
		InGame.RandPosBoutonQTE();
		Assert.True(qte.CB_PosXBouton >= 100 && qte.CB_PosXBouton < 700 && qte.CB_PosYBouton >= 100 && qte.CB_PosYBouton < 500);
		// Landevik stands √(30² + 40²) = 50 units from the T-Rex, so the expected minVolume is 10
		// / 50 + 4 = 4.2, checked to four decimals.
		InGame.PlaySound("SourceCriTRex", trex, landevik, 4);
		Assert.Equal(10f / 50 + 4, GameObject.Find("SourceCriTRex").audio.minVolume, 4);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Only the player counts: BabyTRex entering changes nothing, and Landevik entering then
	/// leaving before the next frame leaves Phase_1 in state 1 with Demo2 disabled; Text_1 stays
	/// drawn because return was never tapped.
	/// </summary>
	[Fact]
	public void B2_Phase1WaitsForThePlayerInTrigger1()
	{
		Phase_1 p = Chapter1();
		Until(() => p.m_Etat == 1, 3);
		GameObject t1 = GameObject.Find("Trigger_1"), bb = GameObject.Find("BabyTRex");
		bb.AddComponent<SphereCollider>();
		Host.Trigger(t1, "OnTriggerEnter", bb.collider);
		Host.Step();
		Host.Trigger(t1, "OnTriggerEnter", landevik.collider);
		Host.Trigger(t1, "OnTriggerExit", landevik.collider);
		Host.Run(1);
		Assert.True(p.m_Etat == 1 && !GameObject.Find("Demo2").GetComponent<Demo2>().enabled);
		Assert.True(Drew("Text_1 dit"));
	}
}
