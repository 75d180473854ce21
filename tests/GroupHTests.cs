// Group H: the jeep chase QTE, the cinematic macros (events, Cinematique, Attacher_*), the helicopter flight path.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Each scene builder (ChaseScene, EventScene, FlyScene) fills the fields declared just above it,
/// and the tests read those fields, so a test has to call its builder before anything else.
/// </summary>
public class GroupHTests : Scene
{
	/// <summary>
	/// These are the clip names added to the chase's Animation, each as a one-second clip; the
	/// tests wait on these exact strings through Playing, so a name here has to match the one the
	/// chase plays.
	/// </summary>
	static readonly string[] Chase = { "perso monte dans jeep", "animation jeep et dino avant qte", "qte1 reussi", "qte1 loupe",
		"Jeep parcourt la rivière", "Dino court vers le conteneur", "qte pour fermer les portes", "qte2 loupe", "perso appuie" };

	GameObject player, cam, anim, chaseCam, jeep, chase;
	GameObject[] meshes;

	static GameObject Tagged(string name, string tag) { GameObject g = new GameObject(name); g.tag = tag; return g; }
	/// <summary>
	/// Calls Host.Step until c holds, for at most 1200 steps, and then checks c once more. A
	/// condition first met on the last step still passes, and a condition never met returns false
	/// instead of looping forever.
	/// </summary>
	static bool Until(Func<bool> c) { for (int i = 0; i < 1200 && !c(); i++) Host.Step(); return c(); }
	/// <summary>
	/// Builds an empty clip with only its length set, which is enough for Animation to count it as
	/// playing for that long.
	/// </summary>
	static AnimationClip Clip(float length) { return new AnimationClip { length = length }; }
	bool Playing(string clip) { return anim.animation.IsPlaying(clip); }

	// the chase as the level holds it: player, main camera following him, the animated chase, its camera and three hidden meshes
	void ChaseScene()
	{
		// The test starts from camera type 1 so it can see the chase switch to 2 and then back to
		// 1.
		Player_Camera.CameraType = 1;
		player = Tagged("Player", "Player");
		player.AddComponent<CharacterController>();
		cam = Tagged("Main Camera", "MainCamera");
		cam.AddComponent<Camera>();
		// Before the chase the main camera follows the player; H1 checks that the chase retargets
		// it to chaseCam and later hands it back to the player.
		cam.AddComponent<Player_Camera>().PlayerTarget = player;
		anim = Tagged("Poursuite", "QTE_deynonichus");
		Animation a = anim.AddComponent<Animation>();
		// With playAutomatically off, the only clip that can be playing is one the chase started
		// itself.
		a.playAutomatically = false;
		foreach (string c in Chase) a.AddClip(Clip(1f), c);
		chaseCam = Tagged("CamPoursuite", "camera_deyno");
		chaseCam.transform.position = new Vector3(0, 20, -10);
		// jeep is assigned inside the array initializer, so meshes[2] and jeep are the same
		// object.
		meshes = new GameObject[] { Tagged("Deyno", "mesh_deyno"), Tagged("Joueur", "mesh_deyno_joueur"), jeep = Tagged("Jeep", "mesh_deyno_jeep") };
		foreach (GameObject m in meshes) m.AddComponent<MeshRenderer>();
		// The jeep sits at (50, 0, 50). The first H1 test expects the player at (53, 1, 50) when
		// the chase ends, which is this position shifted by (3, 1, 0).
		jeep.transform.position = new Vector3(50, 0, 50);
		jeep.AddComponent<JeepS>();
		course_poursuite cp = (chase = new GameObject("Course")).AddComponent<course_poursuite>();
		// Named textures let Drew tell which QTE prompt is on screen: "droite" for the first QTE
		// and "bas" for the second.
		cp.droite = new Texture { name = "droite" };
		cp.bas = new Texture { name = "bas" };
		// One step runs before the trigger so the chase has set itself up, and the assertion below
		// expects all three meshes hidden by then.
		Host.Step();
		Assert.All(meshes, m => Assert.False(m.renderer.enabled));
		// Entering the chase trigger with the player's collider starts the sequence; every test
		// steps on from this point.
		Host.Trigger(chase, "OnTriggerEnter", player.collider);
	}

	[Fact]
	public void H1_ChaseShowsMeshesAndItsCameraEachQTEClickedInTimeMovesOnAndPlayerEndsByTheJeep()
	{
		ChaseScene();
		Host.Step();
		// One step after the trigger the meshes are shown, the camera follows chaseCam in mode 2,
		// and the boarding clip plays.
		Assert.All(meshes, m => Assert.True(m.renderer.enabled));
		Assert.Same(chaseCam, cam.GetComponent<Player_Camera>().PlayerTarget);
		Assert.Equal(2, Player_Camera.CameraType);
		Assert.True(Playing("perso monte dans jeep"));
		// No prompt is drawn yet; it should appear only once the pre-QTE clip runs.
		Assert.False(Drew("droite"));
		Assert.True(Until(() => Playing("animation jeep et dino avant qte")));
		// One more step is needed before the prompt drawn for that clip shows up in Drew.
		Host.Step();
		Assert.True(Drew("droite"));
		// The click at (800, 300) falls while "droite" is drawn, so the test expects it to count
		// as a hit on the first QTE.
		Host.Click(800, 300);
		Host.Step();
		Assert.True(Until(() => Playing("qte1 reussi")));
		Assert.False(Drew("droite"));
		Assert.True(Until(() => Playing("Jeep parcourt la rivière")));
		Assert.True(Until(() => Playing("Dino court vers le conteneur")));
		Assert.True(Until(() => Playing("qte pour fermer les portes")));
		Host.Step();
		// The second QTE draws "bas", and the click at (350, 200) is the one the test expects to
		// succeed there.
		Assert.True(Drew("bas"));
		Host.Click(350, 200);
		Host.Step();
		Assert.True(Until(() => Playing("perso appuie")));
		// The chase counts as finished when the camera type is back to 1.
		Assert.True(Until(() => Player_Camera.CameraType == 1));
		// After the chase only the jeep mesh stays visible, the player stands by the jeep, the
		// camera follows the player again, and PosCamera_QTE holds chaseCam's position of (0, 20,
		// -10).
		Assert.False(meshes[0].renderer.enabled || meshes[1].renderer.enabled);
		Assert.True(jeep.renderer.enabled);
		Assert.Equal(new Vector3(53, 1, 50), player.transform.position);
		Assert.Same(player, cam.GetComponent<Player_Camera>().PlayerTarget);
		Assert.Equal(chaseCam.transform.position, Player_Camera.PosCamera_QTE);
		// Entering the jeep's own trigger afterwards must reach a receiver and log no error.
		Host.Trigger(jeep, "OnTriggerEnter", player.collider);
		Assert.Contains("OnTriggerEnter", Host.Log);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void H1_MissedQTEsPlayTheirFailureClipsAndComeBackAClickOutOfTimeCountsNot()
	{
		ChaseScene();
		Host.Step();
		Host.Click(800, 300);	// before the window: no button yet
		Host.Step();
		// Because no click falls inside the window, the failure clip plays and the chase returns
		// to the same pre-QTE clip.
		Assert.True(Until(() => Playing("animation jeep et dino avant qte")));
		Assert.True(Until(() => Playing("qte1 loupe")));
		Assert.True(Until(() => Playing("animation jeep et dino avant qte")));	// the window again
		Host.Step();
		Assert.True(Drew("droite"));
		// This click lands while "droite" is drawn, so this time the chase moves on.
		Host.Click(800, 300);
		Host.Step();
		// The second QTE gets no click, so "qte2 loupe" plays and the chase goes back to the
		// dinosaur's run, still in camera mode 2.
		Assert.True(Until(() => Playing("qte pour fermer les portes")));
		Assert.True(Until(() => Playing("qte2 loupe")));
		Assert.True(Until(() => Playing("Dino court vers le conteneur")));	// back to the dinosaur's run
		Assert.Equal(2, Player_Camera.CameraType);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void H1_DebutCourseLaunchesItsCinematique()
	{
		GameObject cin = new GameObject("Cinematique1");
		cin.AddComponent<Cinematique>();
		GameObject step = new GameObject("Etape");
		step.transform.parent = cin.transform;
		step.AddComponent<Animation>().AddClip(Clip(1f), "Depart");
		step.animation.playAutomatically = false;
		step.AddComponent<Attacher_Animation>().Animation_Name = "Depart";
		debutCourse d = Make<debutCourse>("DebutCourse");
		d.Cinematique1 = cin;
		Host.Step();
		// With playAutomatically off, nothing in the cinematic plays before the trigger.
		Assert.False(step.animation.isPlaying);
		// The trigger is sent with a null collider; the test expects debutCourse to start the
		// step's "Depart" clip anyway and to leave Activated false.
		Host.Trigger(d.gameObject, "OnTriggerEnter", null);
		Assert.True(step.animation.IsPlaying("Depart"));
		Assert.False(d.Activated);
		Assert.Empty(Host.Errors);
	}

	GameObject hud, ev, launcher, cinCam, target, tree, rock, dest, step1;
	Attacher_Bulle bulle;

	// an event under its manager, its launcher, its cinematic of two steps, the HUD and the things the steps act on
	void EventScene()
	{
		hud = new GameObject("HUD");
		GameObject style = new GameObject("StyleBulle");
		style.AddComponent<Bulle_Style>().myGUIStyle = new GUIStyle();
		cinCam = new GameObject("CameraCinematique");
		cinCam.AddComponent<Camera>();
		// The cinematic camera carries a ChangeTarget; the H2 tests read its on flag and myTarget.
		cinCam.AddComponent<ChangeTarget>();
		target = new GameObject("Cible");
		target.transform.position = new Vector3(10, 0, 0);
		tree = new GameObject("Arbre");
		rock = new GameObject("Rocher");
		dest = new GameObject("Destination");
		dest.transform.position = new Vector3(5, 2, 7);
		GameObject cin = new GameObject("Cinematique");
		cin.AddComponent<Cinematique>();
		step1 = new GameObject("Etape1");
		step1.transform.parent = cin.transform;
		// step1 stacks every attacher kind between Attacher_On_Start and Attacher_On_End, while
		// step2 only ends the event.
		step1.AddComponent<Attacher_On_Start>();
		step1.AddComponent<Attacher_HideItem>().Item = new GameObject[] { tree };
		Attacher_Move_Object mv = step1.AddComponent<Attacher_Move_Object>();
		mv.What_Move = rock; mv.Destination = dest;
		Attacher_Camera ac = step1.AddComponent<Attacher_Camera>();
		ac.myCamera = cinCam; ac.myTarget = target;
		bulle = step1.AddComponent<Attacher_Bulle>();
		bulle.myGUIStyle = style; bulle.myText1 = "Regarde !";
		step1.AddComponent<Animation>().AddClip(Clip(1f), "Survol");
		step1.animation.playAutomatically = false;
		step1.AddComponent<Attacher_Animation>().Animation_Name = "Survol";
		step1.AddComponent<Attacher_On_End>();
		GameObject step2 = new GameObject("Etape2");
		step2.transform.parent = cin.transform;
		GameObject manager = new GameObject("Events");
		manager.AddComponent<Event_Manager>();
		ev = new GameObject("Event");
		ev.transform.parent = manager.transform;
		Event_Item ei = ev.AddComponent<Event_Item>();
		// HideHUD is set, so the HUD is expected to be hidden while the event runs and shown again
		// afterwards.
		ei.myCinematique = cin; ei.myHUD = hud; ei.HideHUD = true; ei.isLaunchable = true;
		// Reaching step2 is what ends ev; the tests watch isRunning turn false and hasBeenSucceed
		// turn true.
		step2.AddComponent<Attacher_End_Event>().myEvent = ev;
		launcher = new GameObject("Launcher");
		launcher.AddComponent<Event_Launcher>().Event_To_Launch = ev;
		Host.Step();
		// The bubble stays disabled until its step runs.
		Assert.False(bulle.enabled);
	}

	/// <summary>
	/// Returns the angle in degrees between from's forward and the direction to `to`, so 0 means it
	/// looks straight at it. A camera at the origin facing +z, with a target at (10, 0, 0), gives
	/// 90.
	/// </summary>
	static float Aim(GameObject from, GameObject to) { return Vector3.Angle(from.transform.forward, to.transform.position - from.transform.position); }

	[Fact]
	public void H2_LauncherRunsTheEventItsCinematiquePlaysItsStepsHidesTheHUDThenEndsTheEvent()
	{
		EventScene();
		Event_Item ei = ev.GetComponent<Event_Item>();
		// The trigger runs step1's attachers at once: the assertions below hold in the same frame,
		// with no Host.Step before them.
		Host.Trigger(launcher, "OnTriggerEnter", null);
		Assert.True(ei.isRunning);
		Assert.False(tree.active);
		// The rock is expected to land exactly on dest's position of (5, 2, 7) rather than travel
		// there.
		Assert.Equal(dest.transform.position, rock.transform.position);
		Assert.True(cinCam.GetComponent<ChangeTarget>().on);
		Assert.Same(target.transform, cinCam.GetComponent<ChangeTarget>().myTarget);
		Assert.True(step1.animation.IsPlaying("Survol"));
		float before = Aim(cinCam, target);
		Host.Step();
		Assert.False(hud.active);
		Assert.Contains(Host.Drawn, d => d.kind == "Label" && d.what == "Regarde !");
		// After half a second the camera has turned more than one degree towards the target, while
		// the target's own rotation stays untouched.
		Host.Run(0.5f);
		Assert.True(Aim(cinCam, target) < before - 1);
		Assert.True(target.transform.rotation == Quaternion.identity);
		Assert.True(Until(() => !ei.isRunning));
		Assert.True(ei.hasBeenSucceed);
		Assert.False(bulle.enabled);
		// One step after the event ends, the HUD is active again and the bubble text is no longer
		// drawn.
		Host.Step();
		Assert.True(hud.active);
		Assert.DoesNotContain(Host.Drawn, d => d.what == "Regarde !");
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void H2_AnEventLaunchesOnceOnlyWhenLaunchableAndACameraStepWithoutTargetTurnsTheCameraOff()
	{
		EventScene();
		Event_Item ei = ev.GetComponent<Event_Item>();
		// While the event is not launchable, entering the launcher runs nothing, so the tree stays
		// active.
		ei.isLaunchable = false;
		Host.Trigger(launcher, "OnTriggerEnter", null);
		Assert.False(ei.isRunning);
		Assert.True(tree.active);
		ei.isLaunchable = true;
		Host.Trigger(launcher, "OnTriggerEnter", null);	// the launcher was spent on the first entry
		Assert.False(ei.isRunning);
		// A fresh launcher starts the event. SendMessage is called directly here, in the same way
		// Host.Trigger is used elsewhere.
		Launcher2().SendMessage("OnTriggerEnter", null, SendMessageOptions.DontRequireReceiver);
		Assert.True(ei.isRunning);
		// The tree is shown again so that a second launch would show up as the tree being hidden
		// once more.
		tree.active = true;
		Launcher2().SendMessage("OnTriggerEnter", null, SendMessageOptions.DontRequireReceiver);	// a running event is not launched again
		Assert.True(tree.active);
		Assert.True(Until(() => !ei.isRunning));
		// With myTarget null, the camera step is expected to disable the cinematic camera instead
		// of retargeting it.
		step1.GetComponent<Attacher_Camera>().myTarget = null;
		Launcher2().SendMessage("OnTriggerEnter", null, SendMessageOptions.DontRequireReceiver);
		Assert.False(cinCam.camera.enabled);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Builds a new Event_Launcher for ev on every call, since each launcher only fires on its
	/// first entry.
	/// </summary>
	GameObject Launcher2() { GameObject g = new GameObject("Launcher2"); g.AddComponent<Event_Launcher>().Event_To_Launch = ev; return g; }

	FlyPath fly;
	GameObject helico, minimap;

	// the manager flying the helicopter along three spots, the HUD's minimap and the step trigger towards spot 1 with its bubble
	ChangeHelicoStep FlyScene(int nextStep)
	{
		helico = new GameObject("Helico");
		minimap = new GameObject("HUD");
		minimap.AddComponent<Minimap2>();
		fly = Make<FlyPath>("FlyManager");
		fly.item = helico; fly.myHUD = minimap;
		fly.spot = new GameObject[3];
		// The spots stand at (0, 10, 0), (40, 10, 0) and (80, 10, 0).
		for (int i = 0; i < 3; i++) (fly.spot[i] = new GameObject("Spot" + i)).transform.position = new Vector3(40 * i, 10, 0);
		GameObject style = new GameObject("StyleBulle");
		style.AddComponent<Bulle_Style>().myGUIStyle = new GUIStyle();
		bulle = Make<Attacher_Bulle>("Bulle");
		bulle.myGUIStyle = style; bulle.myText1 = "Suis l'hélico";
		ChangeHelicoStep s = Make<ChangeHelicoStep>("Etape");
		// NextStep is the spot index this trigger sends the helicopter to. The tests use 1, which
		// is next in order from spot 0, and 2, which is out of order.
		s.myManager = fly.gameObject; s.NextStep = nextStep; s.myBulle = bulle;
		// After this step the helicopter sits on spot 0 and the minimap's objectif points at it.
		Host.Step();
		return s;
	}

	[Fact]
	public void H3_StepTriggerSendsTheHelicopterToTheNextSpotShowsItsBubbleLeavingHidesIt()
	{
		ChangeHelicoStep s = FlyScene(1);
		Assert.Equal(fly.spot[0].transform.position, helico.transform.position);
		Assert.Same(helico, minimap.GetComponent<Minimap2>().objectif);
		Host.Trigger(s.gameObject, "OnTriggerEnter", null);
		Assert.Equal(1, fly.currentSpot);
		Host.Step();
		Assert.Contains(Host.Drawn, d => d.kind == "Label" && d.what == "Suis l'hélico");
		// From spot 0 to spot 1 the path runs along +x, so the helicopter must face Vector3.right
		// within one degree.
		Assert.True(Vector3.Angle(helico.transform.forward, Vector3.right) < 1);
		// lastSpot becoming 1 marks arrival; the helicopter then has to be within 3 units of (40,
		// 10, 0) and hold that position on the next step.
		Assert.True(Until(() => fly.lastSpot == 1));
		Assert.True(Vector3.Distance(helico.transform.position, fly.spot[1].transform.position) < 3);
		Vector3 p = helico.transform.position;
		Host.Step();
		Assert.Equal(p, helico.transform.position);
		// Spot 2 is moved to (40, 10, 60), straight along +z from spot 1. With NextStep set to 2,
		// the same trigger is now next in order.
		fly.spot[2].transform.position = new Vector3(40, 10, 60); s.NextStep = 2;
		Host.Trigger(s.gameObject, "OnTriggerEnter", null);
		Assert.True(Until(() => fly.lastSpot == 2));
		Assert.True(Vector3.Distance(helico.transform.position, fly.spot[2].transform.position) < 3);
		// Leaving the trigger disables the bubble, so no Label is drawn on the next step.
		Host.Trigger(s.gameObject, "OnTriggerExit", null);
		Host.Step();
		Assert.DoesNotContain(Host.Drawn, d => d.kind == "Label");
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void H3_AStepOutOfOrderNeitherMovesTheHelicopterNorShowsItsBubble()
	{
		// With the helicopter on spot 0, a trigger for spot 2 is out of order: currentSpot stays
		// 0, the helicopter stays put, and the bubble stays hidden.
		ChangeHelicoStep s = FlyScene(2);
		Host.Trigger(s.gameObject, "OnTriggerEnter", null);
		Host.Run(1);
		Assert.Equal(0, fly.currentSpot);
		Assert.Equal(fly.spot[0].transform.position, helico.transform.position);
		Assert.False(bulle.enabled);
		Assert.DoesNotContain(Host.Drawn, d => d.kind == "Label");
		Assert.Empty(Host.Errors);
	}
}
