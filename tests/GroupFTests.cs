// Group F: the first prototype flow (zones, radio, helicopter, cage, cry, liana, trap) and the arena room.
using System.Linq;
using UnityEngine;
using Xunit;

public class GroupFTests : Scene
{
	GameObject P, Heli, Cont, CamAtt, CamExp, CamMontee, CamPose, Maman, Baby;
	ScriptEnregistrement E;

	static GameObject Go(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		GameObject g = new GameObject(name); g.transform.position = new Vector3(x, y, z); g.tag = tag; return g;
	}
	static T Add<T>(GameObject g, bool on = true) where T : Behaviour { T c = g.AddComponent<T>(); c.enabled = on; return c; }
	static void Near(Vector3 a, Vector3 b) { Assert.True(Vector3.Distance(a, b) < 0.01f, a + " != " + b); }
	static void Enter(GameObject g, GameObject who) { Host.Trigger(g, "OnTriggerEnter", who.collider); }
	static Animation Anim(GameObject g, params string[] clips)
	{
		Animation a = g.AddComponent<Animation>();
		foreach (string c in clips) a.AddClip(new AnimationClip { length = 1f }, c);
		return a;
	}
	/// <summary>A path object carrying the spline pair (off until a script turns it on), its nodes below a root.</summary>
	static GameObject Path(string name, float secs, params Vector3[] nodes)
	{
		GameObject root = Go(name + "Nodes"), g = Go(name);
		for (int i = 0; i < nodes.Length; i++) { GameObject n = Go("n" + i); n.transform.position = nodes[i]; n.transform.parent = root.transform; }
		g.transform.position = nodes[0];
		SplineController c = Add<SplineController>(g, false); c.SplineRoot = root; c.Duration = secs;
		Add<SplineInterpolator>(g, false);
		return g;
	}

	/// <summary>The prototype level: the player Landevik with the recorder, radio and glasses, the HUD, texts, helicopter and cameras.</summary>
	void Proto()
	{
		CB_ModeVision.CB_ModeShootActive = false; CB_ModeVision.booleenTRex = false;
		GameObject hud = Go("HUD"); Add<CB_HUDGeneral>(hud, false); Add<Minimap2>(hud, false);
		P = Go("Landevik", 0, 0, 0, "Player"); P.AddComponent<CharacterController>();
		E = P.AddComponent<ScriptEnregistrement>(); E.phaseDeJeu = -1;
		P.AddComponent<ScriptContactHelico>(); P.AddComponent<ScriptPoseLunettes>(); Add<CB_Tir>(P, false);
		Go("kati", 0, 0, 0, "KatiMesh"); Go("lunette", 0, 0, 0, "LunetteMesh"); Go("fusil", 0, 0, 0, "fusilMesh");
		for (int i = 1; i <= 4; i++) Add<SetTexteEvent>(Go("DummyTexte" + i), false);
		Go("Objectif").AddComponent<MiniMap>().gameObject.AddComponent<MeshRenderer>();
		for (int i = 2; i <= 4; i++) Go("Objectif_" + i, i * 10, 0, i * 10);
		GameObject centre = Go("DummyCentrePhase2", 300, 0, 300);
		Maman = Go("MamanTRex", 0, 0, 110); Add<CagePromenade>(Maman, false).centre = centre; Maman.AddComponent<ComeToMe>();
		Baby = Go("BabyTRex", 50, 0, 0);
		Go("containerPos"); Go("Conteneur seul");
		Cont = Go("PrefabHelicoContainer", 500, 100, 500);
		Go("HelicoPath", 0, 50, 0);
		Path("AtterrissagePath", 4, new Vector3(0, 200, 0), new Vector3(100, 150, 0), new Vector3(200, 100, 0));
		CamAtt = Go("CameraAtterrissage"); CamAtt.AddComponent<ScriptCameraAtterrissage>();
		Heli = Go("helico", 0, 80, 0); Heli.AddComponent<helicosp>().camAtterrissage = CamAtt;
		CamExp = Go("CameraHelicoExploration"); CamExp.AddComponent<ScriptCameraExploration>();
		CamMontee = Go("CameraMonteeContainer"); CamMontee.AddComponent<ScriptCameraMonteeContainer>();
		Anim(Go("PfMonteeContainer"), "idle");
		Path("DecollagePath", 4, new Vector3(0, 100, 0), new Vector3(0, 300, 400));
		GameObject montee = Go("TriggerMonteeHelico"); montee.AddComponent<ScriptMonteeHelico>(); Add<SetTexteEvent>(montee, false);
		CamPose = Go("CameraPoseCage"); CamPose.AddComponent<ScriptCameraPoseCage>();
		Path("PoseCagePath", 4, new Vector3(0, 150, 0), new Vector3(600, 80, 600));
		Go("ObjectifPiege", 700, 20, 700);
		Go("TriggerPoseCage").AddComponent<ScriptPoseCage>().CameraPoseCage = CamPose;
		GameObject expl = Go("TriggerExploration"); expl.AddComponent<ScriptTriggerExploration>().camHelico = CamExp;
		Add<SetTexteEvent>(expl, false); Add<ActiverTexteEvent>(expl, false);
		GameObject zone = Go("TriggerEntreeZone"); zone.AddComponent<ScriptTriggerEntreeZone>(); zone.AddComponent<ScriptEntreeZone>(); Add<SetTexteEvent>(zone);
	}

	static bool On(string text) { return GameObject.Find(text).GetComponent<SetTexteEvent>().enabled; }

	[Fact]
	public void F1_ZonesSetPhaseAimMinimapAndFlyExplorationCamera10s()
	{
		Proto();
		Host.Step();
		Assert.False(CamExp.active);
		Enter(GameObject.Find("TriggerEntreeZone"), P);
		Assert.Equal(0, E.phaseDeJeu);
		Host.Run(1);
		Enter(GameObject.Find("TriggerExploration"), P);
		Assert.Equal("Objectif_2", GameObject.Find("Objectif").GetComponent<MiniMap>().cible.name);
		Assert.True(CamExp.active);
		Host.Run(5);
		Near(new Vector3(0, 15, -33), CamExp.transform.position); // helicopter on HelicoPath (0,50,0), mother (0,0,110)
		Assert.Equal(0, E.phaseDeJeu);
		Host.Run(5.1f);
		Assert.False(CamExp.active);
		Assert.Equal(1, E.phaseDeJeu);
		GameObject zone = GameObject.Find("TriggerEntreeZone");
		Tap("return");
		Assert.False(zone.GetComponent<SetTexteEvent>().enabled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F2_RadioTextsFollowPhaseReturnHidesThemPhase1OrdersLanding()
	{
		Proto();
		E.phaseDeJeu = 0;
		Host.Step();
		Assert.True(On("DummyTexte1"));
		E.phaseDeJeu = 1; Host.Step();
		Assert.False(On("DummyTexte1")); Assert.True(On("DummyTexte2"));
		Assert.True(P.GetComponent<ScriptContactHelico>().isContacted);
		Assert.True(Heli.GetComponent<helicosp>().atterrissage);
		Assert.Equal("AtterrissagePath", GameObject.Find("HUD").GetComponent<Minimap2>().objectif.name);
		E.phaseDeJeu = 2; Host.Step();
		Assert.True(On("DummyTexte3")); Assert.False(On("DummyTexte2"));
		E.phaseDeJeu = 3; Host.Step();
		Assert.True(On("DummyTexte4")); Assert.False(On("DummyTexte3"));
		Tap("return");
		Assert.False(On("DummyTexte4"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F3_HelicoBringsHelicopterToPlayerItFollowsHimThenLandsAlongPathWithCamera10s()
	{
		Proto();
		P.transform.position = new Vector3(10, 0, 0);
		GameObject group = Go("Helicos"); group.AddComponent<helico>();
		Heli.transform.parent = group.transform; Heli.active = false;
		Go("HelicoSplines");
		Host.Step();
		Assert.True(Heli.active);
		Assert.Equal(new Vector3(10, 0, 0), Heli.transform.position);
		Assert.Same(P.transform, Heli.GetComponent<helicosp>().target);
		Host.Step();
		Assert.Null(GameObject.Find("HelicoSplines"));
		Assert.Equal(new Vector3(0, 50, 0), Heli.transform.position);
		P.transform.position = new Vector3(15, 0, 3);
		Host.Step();
		Assert.Equal(new Vector3(5, 50, 3), Heli.transform.position);
		E.phaseDeJeu = 1;
		Host.Step();
		Assert.True(CamAtt.active);
		Host.Run(5);
		Assert.Equal(Vector3.zero, Heli.transform.position);
		Assert.Equal(new Vector3(200, 100, 0), Cont.transform.position);
		Host.Run(4.5f);
		Assert.True(CamAtt.active);
		Host.Run(1);
		Assert.False(CamAtt.active);
		// helico's Find("HelicoSplines") meets nothing once the splines are off: Unity logs it every frame
		Assert.All(Host.Errors, e => Assert.StartsWith("helico.Update: NullReferenceException", e));
	}

	[Fact]
	public void F4_BoardingAfterContactThenTakeOffCarriesPlayer()
	{
		Proto();
		GameObject trig = GameObject.Find("TriggerMonteeHelico");
		Host.Step();
		Enter(trig, P);
		Assert.False(CamMontee.active);
		E.phaseDeJeu = 1; Host.Step();
		Enter(trig, P);
		Assert.True(CamMontee.active);
		Assert.False(P.GetComponent<CB_Tir>().booleenMunitionTRex);
		Host.Step();
		GameObject pf = GameObject.Find("PfMonteeContainer");
		Assert.Equal(1237.14f, pf.transform.position.x);
		Assert.True(pf.animation.IsPlaying("idle"));
		Host.Run(5);
		Assert.False(CamMontee.active);
		Assert.True(trig.GetComponent<ScriptMonteeHelico>().decollage);
		Assert.False(Heli.GetComponent<helicosp>().enabled);
		Assert.True(CB_ModeVision.booleenTRex);
		Assert.Equal(-1178, pf.transform.position.y);
		Host.Run(4.5f);
		Assert.Equal(new Vector3(0, 300, 400), Cont.transform.position);
		Assert.Equal(new Vector3(0, 307, 400), P.transform.position);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F5_AfterFivePterosaursPhase2ContainerAndPlayerRideThenPlayerSetAtTrap()
	{
		Proto();
		ScriptPoseCage pose = GameObject.Find("TriggerPoseCage").GetComponent<ScriptPoseCage>();
		E.phaseDeJeu = 1;
		Host.Step();
		pose.compteurPtero = 5;
		Enter(pose.gameObject, P);
		Assert.False(Heli.GetComponent<helicosp>().atterrissage);
		Host.Step();
		Assert.Equal(2, E.phaseDeJeu);
		Assert.True(CamPose.active);
		Assert.Equal("Objectif_3", GameObject.Find("Objectif").GetComponent<MiniMap>().cible.name);
		Assert.Equal(new Vector3(300, 0, 300), Baby.transform.position);
		Assert.Equal("BabyTRex", GameObject.Find("TriggerExploration").GetComponent<ActiverTexteEvent>().Objectif);
		Assert.False(GameObject.Find("TriggerMonteeHelico").GetComponent<ScriptMonteeHelico>().enabled);
		Host.Run(2);
		Assert.Equal(Cont.transform.position + new Vector3(0, 7, 0), P.transform.position);
		Host.Run(3);
		Assert.Equal(new Vector3(700, 30, 700), P.transform.position);
		Assert.False(CamPose.active);
		Assert.Equal(0, pose.myTimer);
		Assert.Empty(Host.Errors);
	}

	void CryingBaby()
	{
		ScriptCriBaby b = Baby.AddComponent<ScriptCriBaby>(); b.cri = new AudioClip { name = "cri" }; b.delaiCri = 5;
		Add<CagePromenade>(Baby, false).centre = GameObject.Find("DummyCentrePhase2"); Anim(Baby, "cri", "marche");
		E.phaseDeJeu = 2;
	}

	[Fact]
	public void F6_ClickNearCryingBabyRecordsNextClickPlaysBackAndMotherComes()
	{
		Proto(); CryingBaby();
		GameObject roger = Go("Roger"); roger.AddComponent<RogerSound>().cri = new AudioClip { name = "roger" };
		Host.Run(5.1f);
		Assert.True(Baby.GetComponent<ScriptCriBaby>().entrainDeCrier);
		Assert.Single(Host.Sounds, "cri");
		Host.Click(10, 10); Host.Step();
		Assert.Equal(3, E.phaseDeJeu);
		Assert.Equal(1, E.estEnregistre);
		Assert.Equal("Objectif_4", GameObject.Find("Objectif").GetComponent<MiniMap>().cible.name);
		Assert.Equal(Vector3.zero, Cont.transform.position);
		Assert.Single(Host.Sounds, "cri");
		Host.Click(10, 10); Host.Step();
		Assert.Equal(2, Host.Sounds.Count(s => s == "cri"));
		Assert.Equal(1, E.enLecture);
		Assert.True(Maman.GetComponent<ComeToMe>().enabled);
		Host.Run(1);
		Assert.True(Maman.transform.position.z < 50);
		Enter(roger, P);
		Assert.Equal("roger", Host.Sounds.Last());
		Assert.Empty(Host.Errors);
	}

	GameObject Liana, Bones, Head;

	/// <summary>A liana with its spline (2 s), its camera, its bones (Rename) and its head holding the rope; the player who grabs it.</summary>
	T Liane<T>(string name, string head) where T : MonoBehaviour
	{
		P = Go("Landevik", 0, 0, 0, "Player"); P.AddComponent<CharacterController>(); Anim(P, "liane");
		Go("CamLiane");
		Bones = Go("Bones"); Bones.AddComponent<Rename>();
		GameObject root = Go("root"); root.transform.parent = Bones.transform;
		foreach (string b in new[] { "b0", "b1", "b2" }) Go(b).transform.parent = root.transform;
		Head = Go(head, 0, 40, 0); Head.AddComponent<ropeliane>();
		GameObject nodes = Go("LianeNodes");
		foreach (int i in new[] { 0, 1, 2 }) { GameObject n = Go("n" + i, i * 10, 10, 0); n.transform.parent = nodes.transform; }
		Liana = Go(name, 0, 10, 0);
		T l = Liana.AddComponent<T>();
		RuntimeServicesSet(l, "Nom_cam", "CamLiane"); RuntimeServicesSet(l, "Nom_liane", "Bones"); RuntimeServicesSet(l, "Nom_teteliane", head);
		Liana.AddComponent<SplineController>().SplineRoot = nodes; Liana.GetComponent<SplineController>().Duration = 2;
		Add<SplineInterpolator>(Liana, false); Liana.AddComponent<MeshRenderer>();
		return l;
	}
	static void RuntimeServicesSet(object o, string f, object v) { Boo.Lang.Runtime.RuntimeServices.SetProperty(o, f, v); }
	void Grab() { Input.Press("a"); Host.Trigger(Liana, "OnTriggerStay", P.collider); }

	[Fact]
	public void F7_HoldingAInTriggerSwingsPlayerReleaseDropsHimAndLianaGoesBackEndRestartsSwing()
	{
		liane666 l = Liane<liane666>("Liane2", "teteliane2");
		GameObject test = Go("TriggerAnim"); test.AddComponent<ScriptTestAnimLiane>();
		Anim(Go("scene_contrex_test1"), "animLiane"); Camera one = Add<Camera>(Go("CameraONE"), false);
		Host.Step();
		Assert.Null(GameObject.Find("CamLiane"));
		Grab();
		Assert.True(l.IsOn);
		Assert.True(Liana.GetComponent<SplineInterpolator>().enabled);
		Assert.False(Liana.renderer.enabled);
		Assert.True(P.animation.IsPlaying("liane"));
		Host.Run(1);
		Vector3 at = Liana.transform.position, was = P.transform.position;
		Host.Step();
		Near(at, P.transform.position);
		Assert.True(at.x > 5);
		Near(was, Head.GetComponent<LineRenderer>().positions[1]); // the rope's Update runs before the liana's
		Near(Head.transform.position, Head.GetComponent<LineRenderer>().positions[0]);
		Host.Run(1.1f);
		Assert.Equal(new[] { "b2", "b1", "b0" }, Bones.transform.Find("root").Cast<Transform>().Select(t => t.name));
		Assert.False(Liana.GetComponent<SplineInterpolator>().IsStopped);
		Assert.True(Liana.transform.position.x < 5);
		Input.Release("a"); Host.Step();
		Vector3 dropped = P.transform.position;
		Host.Run(0.5f);
		Assert.False(l.IsOn);
		Assert.Equal(dropped, P.transform.position);
		Assert.Equal(new Vector3(0, 10, 0), Liana.transform.position);
		Assert.True(Liana.renderer.enabled);
		Assert.Same(Liana.transform, Head.GetComponent<ropeliane>().target);
		Enter(test, P);
		Assert.True(GameObject.Find("scene_contrex_test1").animation.IsPlaying("animLiane"));
		Assert.True(one.enabled);
		Assert.Empty(Host.Errors);
	}

	/// <summary>The trap: the liana Tarzan with the trap script, the mother at its first node, the container and the places.</summary>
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
	public void F8_PlayerOnLianaNearMotherDropsContainerPhase4ThenAllPutBackRopeDestroyed()
	{
		AnimPiegeTrex t = Trap();
		GameObject cont = GameObject.Find("container_trex");
		Host.Step();
		Assert.False(cont.active);
		Assert.False(t.Cam.active);
		Grab(); Host.Step();
		Assert.True(t.done);
		Assert.Equal(4, E.phaseDeJeu);
		Assert.True(cont.active);
		Assert.Equal(new Vector3(0, 50, 0), cont.transform.position);
		Assert.True(cont.animation.IsPlaying("demo"));
		Assert.Equal(new Vector3(-999, 0, 0), Maman.transform.position);
		Assert.False(Maman.GetComponent<ComeToMe>().enabled);
		Assert.True(t.Cam.active);
		Assert.NotNull(Head.GetComponent<LineRenderer>());
		Host.Run(1.1f);
		Assert.Equal(new Vector3(1, 2, 3), P.transform.position);
		Assert.Equal(new Vector3(-999, 0, 0), cont.transform.position);
		Assert.Equal(new Vector3(4, 5, 6), Maman.transform.position);
		Assert.False(t.Cam.active);
		Assert.False(Liana.active);
		Assert.Null(Head.GetComponent<LineRenderer>());
		Assert.Null(Head.GetComponent<ropeliane>().target);
		Assert.Empty(Host.Errors);
	}

	GameObject Trex, Cam;

	static void Skin(string name, string tag) { Go(name, 0, 0, 0, tag).AddComponent<SkinnedMeshRenderer>(); }

	/// <summary>The arena room: the arena trigger, the T-rex with its scripts, the player, the cameras, the demo meshes, three rock bases.</summary>
	void Arena(bool dodge)
	{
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
			GameObject b = Go("base" + i, 200 * i, 0, 0, "base" + i); b.AddComponent<BaseOn>();
			Go("CamEbouli" + i, 200 * i, 20, -20).transform.parent = b.transform; Go("Ebouli" + i, 200 * i, 30, 0).transform.parent = b.transform;
			Go("Resp" + i, 200 * i, 0, -30);
		}
	}

	[Fact]
	public void F9_TrexChargesAtItsTimeBitesOnContactPlayerRespawnsTrexWalksBackAndChargesAgain()
	{
		Arena(false);
		Charge c = Trex.GetComponent<Charge>();
		Host.Step();
		Enter(GameObject.Find("Arene"), P);
		Assert.Equal(1, GameObject.Find("Arene").GetComponent<IsIn>().PlayerIn);
		Assert.True(GameObject.Find("Arene").audio.enabled);
		Host.Run(4.9f);
		Assert.False(c.on);
		Assert.Equal(new Vector3(0, 0, 100), GameObject.FindWithTag("Retour").transform.position);
		Host.Run(0.2f);
		Assert.True(c.on);
		Assert.False(Cam.GetComponent<Player_Camera>().enabled);
		Assert.True(Cam.GetComponent<SmoothLookAt>().on);
		Assert.True(GameObject.Find("BouleQTE").GetComponent<CB_Bouton_trex>().enabled);
		Assert.Equal(0, P.GetComponent<Player_Controller>().SpeedTurn);
		Host.Run(3);
		Assert.True(GameObject.Find("QTE_TREX_KATI").active);
		Assert.True(GameObject.Find("CameraDemo").active);
		Assert.False(c.enabled);
		Assert.Equal(-50, P.transform.position.x); // at Respawn (then falls with the controller's gravity)
		Assert.True(CB_LandevikMort.CB_LandevikGameOver);
		Assert.Equal(5, P.GetComponent<IsAlive>().vie);
		Host.Run(5.5f);
		Assert.Null(GameObject.Find("QTE_TREX_KATI"));
		Assert.Null(GameObject.Find("CameraDemo"));
		Assert.True(Cam.GetComponent<Player_Camera>().enabled);
		Assert.True(Trex.animation.IsPlaying("Marche"));
		Host.Run(8);
		Assert.True(c.enabled);
		Assert.False(c.on);
		Assert.True(Trex.GetComponent<Attaque>().on);
		Assert.True(Trex.transform.position.z > 98);
		Assert.InRange(c.nexxtime, Time.time, Time.time + 20);
		Host.Run(c.nexxtime - Time.time + 0.1f);
		Assert.True(c.on);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F9_OnARockBaseTheChargingTrexFallsWithTheRockfallAndLosesALifeAtZeroScMovie()
	{
		Arena(true);
		TrexLife life = Trex.GetComponent<TrexLife>();
		P.transform.position = new Vector3(200, 0, 0);
		Trex.transform.position = new Vector3(200, 0, 100);
		Host.Step();
		Assert.Null(GameObject.FindWithTag("ebouli"));
		Enter(GameObject.Find("Arene"), P);
		Host.Run(5.1f);
		Assert.True(Trex.GetComponent<Charge>().on);
		Assert.False(Trex.GetComponent<Attaque>().on);
		Host.Run(2);
		Assert.True(GameObject.FindWithTag("Cam").GetComponent<GestionCam>().on);
		Assert.Equal(new Vector3(200, 20, -20), GameObject.FindWithTag("Cam").transform.position);
		Assert.True(P.animation.IsPlaying("esquive_2"));
		Assert.Equal(new Vector3(200, 0, -30), P.transform.position);
		Host.Run(1);
		Assert.Equal(2, life.vie);
		Assert.True(GameObject.FindWithTag("ebouli").animation.IsPlaying("chute"));
		Assert.Equal(new Vector3(200, 30, 0), GameObject.FindWithTag("ebouli").transform.position);
		Host.Run(2);
		Assert.True(Trex.GetComponent<Replacement>().on);
		Assert.Null(GameObject.FindWithTag("Cam"));
		Assert.Empty(Host.LevelRequests);
		life.vie = 0; Host.Step();
		Assert.Equal(true, life.JeuFini);
		Assert.Contains("scMovie", Host.LevelRequests);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F9_FollowAndLookAtCamerasTrackTheirTargets()
	{
		GameObject t = Go("target", 0, 0, 50);
		t.transform.eulerAngles = new Vector3(0, 90, 0);
		GameObject follow = Go("follow"); follow.AddComponent<SmoothFollow>().target = t.transform;
		GameObject look = Go("look", 10, 0, 0); SmoothLookAt la = look.AddComponent<SmoothLookAt>(); la.target = t.transform; la.on = true;
		GameObject me = Go("me"); FollowMe f = me.AddComponent<FollowMe>(); f.target = t.transform; f.on = true;
		GameObject parent = Go("parent", 5, 5, 5); GameObject child = Go("child", 8, 8, 8); child.transform.parent = parent.transform; child.AddComponent<Refreshpos>();
		Host.Run(3);
		Assert.True(Vector3.Distance(new Vector3(-10, 5, 50), follow.transform.position) < 0.1f);
		Assert.True(Vector3.Angle(look.transform.forward, t.transform.position - look.transform.position) < 1);
		Assert.True(Vector3.Distance(me.transform.position, t.transform.position) < 1.01f);
		Near(new Vector3(5, 8, 5), child.transform.position);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F4_F5_F6_Rules_OldBoardingTimer10s_FourPterosaursFarClickAndDistantPDoNothing_PNearMotherCallsHer()
	{
		Proto(); CryingBaby();
		ScriptPoseCage pose = GameObject.Find("TriggerPoseCage").GetComponent<ScriptPoseCage>();
		GameObject old = Go("AnimMontee"); old.AddComponent<ScriptAnimeMonteeContainer>();
		Baby.transform.position = new Vector3(90, 0, 0);
		Host.Run(5.1f);
		Assert.False(old.active);
		Assert.True(Baby.GetComponent<ScriptCriBaby>().entrainDeCrier);
		Host.Click(10, 10); Host.Step();
		Assert.Equal(0, E.estEnregistre);
		Baby.transform.position = new Vector3(50, 0, 0); Host.Click(10, 10); Host.Step();
		Assert.Equal(1, E.estEnregistre);
		Maman.transform.position = new Vector3(0, 0, 130); Tap("p");
		Assert.True(E.enabled);
		Maman.transform.position = new Vector3(0, 0, 110); Tap("p");
		Assert.False(E.enabled);
		Assert.True(Maman.GetComponent<ComeToMe>().enabled);
		E.phaseDeJeu = 1; Host.Step();
		old.active = true; pose.compteurPtero = 4; Enter(pose.gameObject, P);
		Host.Run(9.9f);
		Assert.Equal(1, E.phaseDeJeu);
		Assert.True(old.active);
		Host.Run(0.2f);
		Assert.False(old.active);
		Assert.True(GameObject.Find("TriggerMonteeHelico").GetComponent<ScriptMonteeHelico>().decollage);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void F9_Rules_NearArenaStartsChargeFarStopsIt_LifeZeroRespawns_ReleveStandsUpThenReplaces()
	{
		Arena(false);
		NewBehaviourScript n = P.AddComponent<NewBehaviourScript>();
		Go("resp", 7, 0, 7, "respawn");
		Trex.animation.AddClip(new AnimationClip { length = 2f }, "Chute");
		Releve r = Trex.AddComponent<Releve>(); r.rate = 4;
		Host.Step();
		Assert.True(Trex.GetComponent<Charge>().on);
		P.transform.position = new Vector3(100, 0, 100); Host.Step();
		Assert.False(Trex.GetComponent<Charge>().on);
		n.vie = 0; Host.Step();
		Assert.Equal(new Vector3(7, 0, 7), P.transform.position);
		Assert.Equal(0, n.ok);
		r.on = true; Host.Step();
		Assert.True(Trex.animation.IsPlaying("Chute"));
		Assert.Equal(-1, Trex.animation["Chute"].speed);
		Host.Run(1);
		Assert.True(Trex.GetComponent<Replacement>().on);
		Assert.False(r.on);
		Assert.Equal(1, Trex.animation["Chute"].speed);
	}
}

