// Group D: the creatures, each job through the scene objects it looks up.
using Cond = System.Func<bool>;
using Dist = System.Func<float>;
using UnityEngine;
using Xunit;

public class GroupDTests : Scene
{
	/// <summary>
	/// player is built by Player(); cam is made by the first Dart and reused after that.
	/// </summary>
	GameObject player;
	Camera cam;

	/// <summary>
	/// At creates a named object at a world point; Put adds a component to such an object.
	/// </summary>
	static GameObject At(string name, float x, float y, float z) { GameObject g = new GameObject(name); g.transform.position = new Vector3(x, y, z); return g; }
	static T Put<T>(string name, float x, float y, float z) where T : Component { return At(name, x, y, z).AddComponent<T>(); }
	/// <summary>
	/// Flat measures distance without height by copying b's y into a; Angle is the yaw between t's
	/// forward and the flat direction to a point, so 0 means facing it.
	/// </summary>
	static float Flat(Vector3 a, Vector3 b) { a.y = b.y; return Vector3.Distance(a, b); }
	static float Angle(Transform t, Vector3 to) { Vector3 d = to - t.position; d.y = 0; return Vector3.Angle(t.forward, d); }

	/// <summary>
	/// Adds an Animation with one 1-second clip per name, so tests can check IsPlaying by name.
	/// </summary>
	static Animation Anims(GameObject g, params string[] names)
	{
		Animation a = g.AddComponent<Animation>();
		foreach (string n in names) a.AddClip(new AnimationClip { length = 1f }, n);
		return a;
	}

	/// <summary>
	/// The walk centre is a new object at g's x and z with y 0; the zone size is 20 and the
	/// direction changes every 3.
	/// </summary>
	static CagePromenade Promenade(GameObject g, string centre, float vitesse)
	{
		CagePromenade cp = g.AddComponent<CagePromenade>();
		cp.centre = At(centre, g.transform.position.x, 0, g.transform.position.z); cp.vitesse = vitesse; cp.tailleZone = 20; cp.delaiChgtDirection = 3;
		return cp;
	}

	/// <summary>
	/// Cage finds its centre by name, so the named object must exist; the direction changes every
	/// 2.
	/// </summary>
	static Cage Cage(GameObject g, string centre, float vitesse, float zone)
	{
		Cage c = g.AddComponent<Cage>();
		c.nomCage = centre; c.vitesse = vitesse; c.tailleZone = zone; c.delaiChgtDirection = 2;
		return c;
	}

	// runs frames until done, which must come within the seconds
	static void Until(Cond done, float seconds)
	{
		// Each step is 1/60 s; done is checked once more after the loop, so a timeout fails the
		// test.
		for (float t = 0; t < seconds && !done(); t += 1f / 60) Host.Step();
		Assert.True(done());
	}

	// the farthest distance over the seconds after the first settle seconds
	static float Farthest(float settle, float seconds, Dist d)
	{
		Host.Run(settle);
		float far = 0;
		// Only frames after the settle time count toward the maximum.
		for (float t = 0; t < seconds; t += 1f / 60) { Host.Step(); far = Mathf.Max(far, d()); }
		return far;
	}

	// the player "Landevik", tagged Player, with the dart gun (CB_Tir; its dart prefab out of the scene)
	void Player(float x = 0, float z = 0)
	{
		player = At("Landevik", x, 0, z);
		player.tag = "Player";
		CB_Tir tir = player.AddComponent<CB_Tir>();
		tir.CB_MaxFlechette = 9;
		// The syringe object is disabled as soon as it is made.
		tir.CB_SeringueHypodermique = Make<CB_Flechette>("Seringue").transform;
		tir.CB_SeringueHypodermique.gameObject.active = false;
		// CB_Cible and the shoot mode are static, and are reset so a dart from an earlier test
		// leaves no target.
		CB_Tir.CB_Cible = null;
		CB_ModeVision.CB_ModeShootActive = false;
	}

	// the controller that compies and mother take away (standing still: no ground here holds the player up)
	Player_Controller Controller(params string[] anims)
	{
		// CanMove is static and is set false before the controller is added.
		Player_Controller.CanMove = false;
		Anims(player, anims);
		player.AddComponent<AudioSource>();
		player.AddComponent<CharacterController>();
		return player.AddComponent<Player_Controller>();
	}

	// a dart: aiming mode, E, one more aimed frame; the main camera looks down at the target
	void Dart(GameObject target)
	{
		// The camera sits 10 above the target, looking straight down; shoot mode is on only for
		// the E press and one more frame.
		if (cam == null) { cam = Make<Camera>("Camera"); cam.tag = "MainCamera"; }
		cam.transform.position = target.transform.position + Vector3.up * 10;
		cam.transform.LookAt(target.transform);
		CB_ModeVision.CB_ModeShootActive = true;
		Tap("e");
		Host.Step();
		CB_ModeVision.CB_ModeShootActive = false;
	}

	/// <summary>
	/// The centre object "Centre"+name sits at the start point and its name goes to CB_szNomCage;
	/// the direction changes every 4.
	/// </summary>
	static CB_RandomMove RandomMove(string name, Vector3 at, float speed, int rayon)
	{
		CB_RandomMove rm = Put<CB_RandomMove>(name, at.x, at.y, at.z);
		At(rm.CB_szNomCage = "Centre" + name, at.x, at.y, at.z);
		rm.CB_fSpeed = speed; rm.CB_iTimerChangeDirection = 4; rm.CB_iRayonDeplacement = rayon;
		return rm;
	}

	/// <summary>
	/// A compy under the pack: a Cage round "CentreMeute" at speed 1.5 in a zone of 5, a collider,
	/// a Rigidbody, five clips, the "griffe" sound and a Bip01 child bone with CB_UpdateBonesComps,
	/// turned 40° in yaw.
	/// </summary>
	GameObject Compy(string name, float x, Transform pack)
	{
		GameObject c = At(name, x, 0, 0);
		c.transform.parent = pack;
		Cage(c, "CentreMeute", 1.5f, 5);
		c.AddComponent<SphereCollider>();
		c.AddComponent<Rigidbody>();
		Anims(c, "Marche", "Course", "Attaque", "Titube", "Dors");
		c.AddComponent<CB_IACompsognathus>().CB_SonGriffe = new AudioClip { name = "griffe" };
		Transform bone = Put<CB_UpdateBonesComps>("Bip01", x, 0, 0).transform;
		bone.parent = c.transform;
		bone.localRotation = Quaternion.Euler(0, 40, 0);
		return c;
	}

	// player with controller, bite HUD, pack (trigger) with its centre and one compy
	GameObject Pack(int max)
	{
		// The bite counter, the escape flag and the game-over flag are static and reset here;
		// Random.seed = 7 keeps the random walk the same on each run.
		CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
		CB_UpdateMeute.CB_PlayerEscape = false;
		CB_LandevikMort.CB_LandevikGameOver = false;
		Random.seed = 7;
		Player();
		Controller("Trample", "Stand01");
		CB_DegatCompsognathus degat = Make<CB_DegatCompsognathus>("HUD_Degat");
		degat.CB_MaxDegat = max;
		degat.CB_TextureDegat = new[] { new Texture2D(4, 4) { name = "sang1" }, new Texture2D(4, 4) { name = "sang2" } };
		At("CentreMeute", 10, 0, 0);
		// The pack, its centre and the first compy all sit at x 10, ten units from the player.
		return Compy("Compy", 10, Put<CB_UpdateMeute>("Meute", 10, 0, 0).transform);
	}

	[Fact]
	public void D1_ACompyBitesWithSoundAndBloodOutOfThePackBitesHealTheMaximumIsGameOver()
	{
		GameObject c = Pack(2);
		Transform bone = c.transform.Find("Bip01");
		Host.Step();
		// The player's Trample runs at speed 3, and the compy starts running with Cage speed 8.
		Assert.Equal(3f, player.animation["Trample"].speed);
		Assert.True(c.animation.IsPlaying("Course") && c.GetComponent<Cage>().vitesse == 8);
		// Cage turns off as the compy closes in, and the bone is then held at identity during the
		// attack.
		Until(() => !c.GetComponent<Cage>().enabled, 30);
		Host.Step();
		Assert.Equal(Quaternion.identity, bone.localRotation);
		Until(() => c.animation.IsPlaying("Attaque"), 5);
		// The attack starts within 1.5 units, before any bite is counted; the first bite plays
		// "griffe", counts 1, turns Cage back on, draws only "sang1" and restores the bone's 40°.
		Assert.True(Vector3.Distance(c.transform.position, player.transform.position) < 1.5f && CB_DegatCompsognathus.CB_CompteurNombreMorsure == 0);
		Until(() => CB_DegatCompsognathus.CB_CompteurNombreMorsure == 1, 2.5f);
		Assert.Contains("griffe", Host.Sounds);
		Assert.True(c.GetComponent<Cage>().enabled);
		Host.Step();
		Assert.True(Drew("sang1") && !Drew("sang2"));
		Assert.Equal(Quaternion.Euler(0, 40, 0), bone.localRotation);
		Collider body = player.GetComponent<CharacterController>();
		// Leaving the pack trigger puts the compy back to speed 1.5, zone 5 and "Marche".
		Host.Trigger(c.transform.parent.gameObject, "OnTriggerExit", body);
		Cage cage = c.GetComponent<Cage>();
		Assert.True(cage.enabled && cage.vitesse == 1.5f && cage.tailleZone == 5 && c.animation.IsPlaying("Marche"));
		// The bite heals between 4.9 and 5.1 s after leaving.
		Host.Run(4.9f);
		Assert.Equal(1, CB_DegatCompsognathus.CB_CompteurNombreMorsure);
		Host.Run(0.2f);
		Assert.Equal(0, CB_DegatCompsognathus.CB_CompteurNombreMorsure);
		// Back in the pack, bites add up to the maximum of 2, which sets game over and resets the
		// counter to 0.
		Host.Trigger(c.transform.parent.gameObject, "OnTriggerEnter", body);
		Assert.False(CB_LandevikMort.CB_LandevikGameOver);
		Until(() => CB_LandevikMort.CB_LandevikGameOver, 60);
		Assert.Equal(0, CB_DegatCompsognathus.CB_CompteurNombreMorsure);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D1_CTramplesACompyInReachADartPutsOneToSleep()
	{
		// Two compies, at x 10 and 14: whichever attacks first is trampled with C, and the other
		// takes the dart.
		GameObject c = Pack(3), c2 = Compy("Compy2", 14, c.transform.parent);
		Host.Step();
		Until(() => c.animation.IsPlaying("Attaque") || c2.animation.IsPlaying("Attaque"), 40);
		GameObject biter = c.animation.IsPlaying("Attaque") ? c : c2, other = biter == c ? c2 : c;
		Tap("c");
		// Trampling takes the controller away, plays Trample, makes the compy play "Titube" and
		// puts it on layer 2, Unity's Ignore Raycast layer.
		Assert.False(player.GetComponent<Player_Controller>().enabled);
		Assert.True(player.animation.IsPlaying("Trample") && biter.animation.IsPlaying("Titube"));
		Assert.Equal(2, biter.layer);
		// After 1.1 s it sleeps and the controller is back; Cage, the AI and the Rigidbody are
		// removed, and the collider shrinks to radius 0.1.
		Host.Run(1.1f);
		Assert.True(biter.animation.IsPlaying("Dors") && player.GetComponent<Player_Controller>().enabled);
		Assert.True(biter.GetComponent<Cage>() == null && biter.GetComponent<CB_IACompsognathus>() == null && biter.GetComponent<Rigidbody>() == null);
		Assert.Equal(0.1f, biter.GetComponent<SphereCollider>().radius);
		// A dart makes the other compy play "Titube" and turns off its Cage, the player returns to
		// Stand01, and 1.1 s later it sleeps without its AI.
		Dart(other);
		Assert.True(other.animation.IsPlaying("Titube") && player.animation.IsPlaying("Stand01"));
		Assert.False(other.GetComponent<Cage>().enabled);
		Host.Run(1.1f);
		Assert.True(other.animation.IsPlaying("Dors"));
		Assert.Null(other.GetComponent<CB_IACompsognathus>());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D2_WanderersTurnTowardTheirCentreAndStayRoundIt()
	{
		// Three wanderers: a Cage 50 from its centre, a CagePromenade 50 from its own centre, and
		// a CB_RandomMove at its centre with radius 30.
		Random.seed = 5;
		At("CentreCage", 20, 0, 500);
		Cage cage = Cage(At("Dino", 20, 0, 550), "CentreCage", 5, 20);
		CagePromenade prom = Promenade(At("Herbivore", -20, 0, 450), "CentrePromenade", 5);
		prom.centre.transform.position = new Vector3(-20, 0, 500);
		CB_RandomMove rm = RandomMove("Raptor", new Vector3(300, 0, 300), 6, 30);
		rm.gameObject.AddComponent<f>();
		Host.Step();
		Vector3 p = rm.transform.position;
		Host.Step();
		// Speed 6 is 0.1 units per 1/60 s frame, so the check expects 0.2.
		Assert.Equal(2 * 6f / 60, Vector3.Distance(p, rm.transform.position), 3); // f moves it once more a frame
		Host.Run(2.2f);
		Vector3 c1 = new Vector3(20, 0, 500), c2 = new Vector3(-20, 0, 500);
		// Half a second later the Cage must face its centre more closely than before, and the
		// promenade within 1°.
		float a = Angle(cage.transform, c1);
		Host.Run(0.5f);
		Assert.True(Angle(cage.transform, c1) < a && Angle(prom.transform, c2) < 1);
		// Halving the random mover's distance lets one bound of 30 check both cages within 30 of
		// their centres and the mover within 60, twice its radius, over 40 s after 20 s of
		// settling.
		Assert.True(Farthest(20, 40, () => Mathf.Max(Flat(cage.transform.position, c1), Flat(prom.transform.position, c2), Flat(rm.transform.position, new Vector3(300, 0, 300)) / 2)) < 30);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// An herbivore at z 300, caged round "Plaine" at speed 4 in a zone of 50, with a 4-unit box
	/// collider, two looping clips and the AI T.
	/// </summary>
	GameObject Herbivore<T>(string name, float x, params string[] anims) where T : Component
	{
		GameObject g = At(name, x, 0, 300);
		Cage(g, "Plaine", 4, 50);
		g.AddComponent<BoxCollider>().size = new Vector3(4, 4, 4);
		Anims(g, anims).wrapMode = WrapMode.Loop;
		g.AddComponent<T>();
		return g;
	}

	void Follow(GameObject g, float seconds)
	{
		// Each frame the player is put 5 units from g along x before the step; afterward it goes
		// back to the origin.
		for (float t = 0; t < seconds; t += 1f / 60) { player.transform.position = g.transform.position + new Vector3(5, 0, 0); Host.Step(); }
		player.transform.position = Vector3.zero;
	}

	[Fact]
	public void D3_HerbivoresFleeTheNearPlayerOrADartAndCalm3sAfterItIsGone()
	{
		Player();
		At("Plaine", 100, 0, 300);
		GameObject ig = Herbivore<CB_IAIguanondon>("Iguanodon", 60, "Course", "Marche");
		GameObject st = Herbivore<CB_IAStegosaure>("Stegosaure", 100, "idle0", "idle");
		GameObject pa = Herbivore<CB_IAParasaurolophus>("Parasaurolophus", 140, "idle0", "idle");
		Host.Step();
		// Two herbivores take darts and the third is followed; at 2.5 s all three run at Cage
		// speed 10, and 0.4 s later they are back at 4 with the second clip.
		Dart(ig);
		Dart(st);
		Follow(pa, 0.2f);
		Assert.True(ig.animation.IsPlaying("Course") && st.animation.IsPlaying("idle0") && pa.animation.IsPlaying("idle0"));
		Host.Run(2.5f);
		Assert.All(new[] { ig, st, pa }, g => Assert.Equal(10f, g.GetComponent<Cage>().vitesse));
		Host.Run(0.4f);
		Assert.True(ig.animation.IsPlaying("Marche") && st.animation.IsPlaying("idle") && pa.animation.IsPlaying("idle"));
		Assert.All(new[] { ig, st, pa }, g => Assert.Equal(4f, g.GetComponent<Cage>().vitesse));
		// Followed for 5 s, the iguanodon keeps speed 10; two frames after the player leaves, it
		// is at 4.
		Follow(ig, 5);
		Assert.Equal(10f, ig.GetComponent<Cage>().vitesse);
		Host.Run(2f / 60);
		Assert.Equal(4f, ig.GetComponent<Cage>().vitesse);
		Assert.Empty(Host.Errors);
	}

	// the phase holders: player's ScriptEnregistrement, helicopter climb trigger (and the meshes it finds), cage trigger
	void Phases(int phase)
	{
		// phaseDeJeu is set on the player's ScriptEnregistrement; each mesh object is tagged with
		// its own name; both triggers start disabled, the climb trigger with firstTime true.
		player.AddComponent<ScriptEnregistrement>().phaseDeJeu = phase;
		foreach (string t in new[] { "KatiMesh", "LunetteMesh", "fusilMesh" }) new GameObject(t).tag = t;
		ScriptMonteeHelico mh = Make<ScriptMonteeHelico>("TriggerMonteeHelico");
		mh.enabled = false;
		mh.firstTime = true;
		Make<ScriptPoseCage>("TriggerPoseCage").enabled = false;
		// Named zone objects: the ptero cage centre at (1000, 100, 0) and the helicopter container
		// at (50, 90, 50).
		At("CentreCagePtero", 1000, 100, 0);
		At("PrefabHelicoContainer", 50, 90, 50);
	}

	/// <summary>
	/// A ptero at (0, 60, 100) with a CageAerienne round "CentrePtero" 50 further along z, plus
	/// UpdatePtero, ComeToMe and ScriptAttaquePtero.
	/// </summary>
	GameObject Ptero()
	{
		GameObject g = At("Ptero", 0, 60, 100);
		g.AddComponent<SphereCollider>().radius = 2;
		g.AddComponent<CageAerienne>().centre = At("CentrePtero", 0, 60, 150);
		g.AddComponent<UpdatePtero>();
		g.AddComponent<ComeToMe>();
		g.AddComponent<ScriptAttaquePtero>();
		return g;
	}

	[Fact]
	public void D4_PterosaursWanderTheZoneFollowsThePhaseAShotOneSpeedsUpCountsAndGoesToTheCage()
	{
		Random.seed = 11;
		Player();
		Phases(1);
		CB_RandomMove rm = RandomMove("Pteranodon", new Vector3(500, 80, 500), 100, 200);
		rm.gameObject.AddComponent<SphereCollider>().radius = 4;
		rm.gameObject.AddComponent<CB_IAPterodactyle>();
		GameObject ptero = Ptero();
		CageAerienne cage = ptero.GetComponent<CageAerienne>();
		Host.Run(10);
		// The Pteranodon stays at height 80 and within 300 of its start on the flat; the ptero
		// stays within 300 of its centre.
		Assert.Equal(80, rm.transform.position.y, 2);
		Assert.True(Flat(rm.transform.position, new Vector3(500, 80, 500)) < 300 && Vector3.Distance(ptero.transform.position, new Vector3(0, 60, 150)) < 300);
		Assert.Equal("CentrePtero", cage.centre.name);
		// firstTime false moves the ptero zone to the helicopter container with size 100; phase 2
		// moves it to "CentreCagePtero" with size 300 and sets boolUrgence.
		GameObject.Find("TriggerMonteeHelico").GetComponent<ScriptMonteeHelico>().firstTime = false;
		Host.Step();
		Assert.True(cage.centre.name == "PrefabHelicoContainer" && cage.tailleZone == 100);
		player.GetComponent<ScriptEnregistrement>().phaseDeJeu = 2;
		Host.Step();
		Assert.True(cage.centre.name == "CentreCagePtero" && cage.tailleZone == 300 && ptero.GetComponent<ScriptAttaquePtero>().boolUrgence);
		// A dart doubles the Pteranodon's speed from 100 to 200 for about 3 s.
		Dart(rm.gameObject);
		Assert.Equal(200f, rm.CB_fSpeed);
		Host.Run(3.1f);
		Assert.Equal(100f, rm.CB_fSpeed);

		// The ptero is put back at its start before its dart; the count on the cage trigger goes
		// to 1, the attack stops and ComeToMe leads it to "Landevik".
		ptero.transform.position = new Vector3(0, 60, 100);
		Dart(ptero);
		ScriptPoseCage pose = GameObject.Find("TriggerPoseCage").GetComponent<ScriptPoseCage>();
		ComeToMe come = ptero.GetComponent<ComeToMe>();
		Assert.True(pose.compteurPtero == 1 && !ptero.GetComponent<ScriptAttaquePtero>().enabled);
		Assert.True(come.enabled && come.nom == "Landevik");
		// Within 25 of the player ComeToMe turns off, and the ptero heads for (1000, 100, 0), the
		// "CentreCagePtero" point, closing more than 200 in 10 s without counting again.
		Until(() => Vector3.Distance(ptero.transform.position, player.transform.position) < 25, 5);
		Host.Step();
		Assert.False(come.enabled);
		Vector3 to = new Vector3(1000, 100, 0);
		float d = Vector3.Distance(ptero.transform.position, to);
		Host.Run(10);
		Assert.True(Vector3.Distance(ptero.transform.position, to) < d - 200);
		Assert.Equal(1, pose.compteurPtero);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D5_TheHelicopterWandersAtItsHeightAndChangeCenterMovesItsZone()
	{
		Random.seed = 2;
		At("ZoneHelico", 0, 80, 300);
		At("ChargementZone3", 0, 80, 700);
		CB_DeplacementHelico h = Put<CB_DeplacementHelico>("Helico", 50, 80, 300);
		h.nomCage = "ZoneHelico"; h.vitesse = 10; h.tailleZone = 60; h.delaiChgtDirection = 2;
		// Over 50 s after 10 s of settling, the helicopter stays within 120, twice its zone of 60,
		// and keeps height 80.
		Assert.True(Farthest(10, 50, () => Vector3.Distance(h.transform.position, new Vector3(0, 80, 300))) < 120);
		Assert.Equal(80, h.transform.position.y, 0);
		// ChangeCenter takes the name of the new zone object; after 2.1 s, past the 2 s direction
		// delay, one frame brings it 10/60 closer, so it heads straight for the zone at speed 10.
		h.gameObject.SendMessage("ChangeCenter", "ChargementZone3");
		Host.Run(2.1f);
		Vector3 zone = new Vector3(0, 80, 700);
		float d = Vector3.Distance(h.transform.position, zone);
		Host.Step();
		Assert.Equal(d - 10f / 60, Vector3.Distance(h.transform.position, zone), 3);
		Host.Run(60);
		Assert.True(Vector3.Distance(h.transform.position, zone) < 120);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D6_TheBabyCriesItsMotherComesBothWalkOnInPhase2ItsZoneMoves()
	{
		// The player starts 300 away, far from both animals.
		Player(0, -300);
		player.AddComponent<ScriptEnregistrement>();
		ScriptCriBaby cri = Put<ScriptCriBaby>("BabyTRex", 0, 0, 0);
		cri.cri = new AudioClip { name = "cri_bebe" };
		// With delaiCri at 10, the first cry comes between 4.9 and 5.1 s.
		cri.delaiCri = 10;
		Promenade(cri.gameObject, "CentreBaby", 1);
		Anims(cri.gameObject, "cri", "marche");
		GameObject mother = At("MamanTRex", 80, 0, 0);
		Promenade(mother, "CentreMaman", 1);
		mother.AddComponent<ComeToMe>();
		At("DummyCentrePhase2", 500, 0, 500);
		CagePromenade bc = cri.GetComponent<CagePromenade>(), mc = mother.GetComponent<CagePromenade>();
		Host.Run(4.9f);
		Assert.True(cri.animation.IsPlaying("marche") && bc.enabled);
		Assert.Empty(Host.Sounds);
		Host.Run(0.2f);
		// While crying, the baby plays "cri" and stops its walk, and the mother's ComeToMe targets
		// "BabyTRex" in place of her own walk.
		Assert.True(cri.entrainDeCrier && cri.animation.IsPlaying("cri") && !bc.enabled);
		Assert.Contains("cri_bebe", Host.Sounds);
		ComeToMe come = mother.GetComponent<ComeToMe>();
		Assert.True(come.enabled && come.nom == "BabyTRex" && !mc.enabled);
		Host.Run(1);
		// The cry ends within a second; the mother stops within 15 of the baby, and both walk
		// again.
		Assert.False(cri.entrainDeCrier);
		Until(() => !come.enabled, 5);
		Assert.True(Flat(mother.transform.position, cri.transform.position) < 15);
		Until(() => mc.enabled, 3);
		Assert.True(bc.enabled && cri.animation.IsPlaying("marche"));
		// In phase 2 the next cry comes more than 9 and at most 10.1 s later, and the baby's
		// centre becomes "DummyCentrePhase2".
		player.GetComponent<ScriptEnregistrement>().phaseDeJeu = 2;
		int cries = Host.Sounds.Count;
		Host.Run(9);
		Assert.Equal(cries, Host.Sounds.Count);
		Host.Run(1.1f);
		Assert.Equal(cries + 1, Host.Sounds.Count);
		Assert.Equal("DummyCentrePhase2", bc.centre.name);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D7_CompiesAttackFleeThePlayedCryAndWanderWhenFar()
	{
		Player();
		ScriptEnregistrement enr = player.AddComponent<ScriptEnregistrement>();
		// The baby's ScriptCriBaby is disabled and holds the "cri_bebe" clip; the mother is 900
		// away.
		ScriptCriBaby cri = Make<ScriptCriBaby>("BabyTRex");
		cri.cri = new AudioClip { name = "cri_bebe" };
		cri.enabled = false;
		At("MamanTRex", 0, 0, 900);
		// "Conso", 90 from the player, must attack at once with ComeToMe on, its walk off and
		// "Attaque" playing, closing to under 85 in 0.2 s.
		GameObject c = At("Conso", 90, 0, 0);
		CagePromenade cp = Promenade(c, "CentreConso", 2);
		ComeToMe come = c.AddComponent<ComeToMe>();
		Anims(c, "Attaque", "Course");
		ScriptAttaqueConso attaque = c.AddComponent<ScriptAttaqueConso>();
		c.AddComponent<ScriptFuiteConso>();
		Host.Run(2f / 60);
		Assert.True(attaque.enabled && come.enabled && !cp.enabled && c.animation.IsPlaying("Attaque"));
		Host.Run(0.2f);
		Assert.True(Flat(c.transform.position, Vector3.zero) < 85);
		// estEnregistre 1 with a mouse press plays "cri_bebe"; the next frame the attack stops and
		// it runs, walking again only past 200 with ComeToMe off.
		enr.estEnregistre = 1;
		Input.Press("mouse 0");
		Host.Step();
		Input.Release("mouse 0");
		Assert.Contains("cri_bebe", Host.Sounds);
		Host.Step();
		Assert.True(!attaque.enabled && c.animation.IsPlaying("Course"));
		Until(() => cp.enabled, 3);
		Assert.True(Flat(c.transform.position, Vector3.zero) > 200 && !come.enabled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D8_TheMotherCloseByTurnsBitesOnceAndTakesTheControl()
	{
		Player();
		Player_Controller pc = Controller("Stand01");
		// At 30 away, the mother keeps walking and leaves the controller on for a second; at (8,
		// 0, 8), about 11.3 away, she turns both off and plays "Croque".
		GameObject mother = At("MamanTRex", 0, 0, 30);
		CagePromenade cp = Promenade(mother, "CentreMaman", 1);
		Anims(mother, "Marche", "Croque");
		mother.AddComponent<SmoothLookAt>();
		mother.AddComponent<ScriptMereAgressive>();
		mother.transform.rotation = Quaternion.LookRotation(Vector3.right);
		Host.Run(1);
		Assert.True(pc.enabled && cp.enabled);
		mother.transform.position = new Vector3(8, 0, 8);
		Host.Step();
		Assert.False(pc.enabled || cp.enabled);
		Assert.True(mother.animation.IsPlaying("Croque"));
		// After 2 s the bite is over and she faces the player within 5°.
		Host.Run(2);
		Assert.False(mother.animation.IsPlaying("Croque"));
		Assert.True(Angle(mother.transform, player.transform.position) < 5);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D9_BirdsWanderRoundTheirCentreButterfliesOnlyNearThePlayer()
	{
		Random.seed = 4;
		// The player starts 1000 away; the butterfly must not move from (0, 1, 10) for 2 s, until
		// the player is brought to the origin.
		Player(1000, 0);
		CB_Oiseau bird = Put<CB_Oiseau>("Oiseau", 0, 30, 150);
		bird.centre = At("CentreOiseau", 0, 30, 100); bird.vitesse = 8; bird.tailleZone = 20; bird.delaiChgtDirection = 2;
		CB_Papillon pap = Put<CB_Papillon>("Papillon", 0, 1, 10);
		pap.centre = At("CentrePapillon", 0, 1, 0); pap.VitesseMax = 2; pap.tailleZone = 3; pap.delaiChgtDirection = 2;
		Host.Run(2);
		Assert.Equal(new Vector3(0, 1, 10), pap.transform.position);
		player.transform.position = Vector3.zero;
		// the bird within 60 of its centre, the butterfly within 5 of its own
		Assert.True(Farthest(10, 30, () => Mathf.Max(Vector3.Distance(bird.transform.position, bird.centre.transform.position) / 12, Vector3.Distance(pap.transform.position, pap.centre.transform.position))) < 5);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// A waypoint: a sphere collider of radius 0.5 on layer 2.
	/// </summary>
	static GameObject Point(string name, float x, float z) { GameObject g = At(name, x, 0, z); g.AddComponent<SphereCollider>().radius = 0.5f; g.layer = 2; return g; }

	[Fact]
	public void D10_LabDinosaursFollowTheirWaypointsToTheEnd()
	{
		Random.seed = 9;
		// Both DinoMove start at the origin and head for SphereA.
		GameObject a = Point("SphereA", 0, 20);
		Point("SphereB", 20, 20);
		DinoMove trex = Make<DinoMove>("TRex"), raptor = Make<DinoMove>("Raptor");
		trex.DinoType = 1; raptor.DinoType = 2;
		foreach (DinoMove m in new[] { trex, raptor }) { m.TargetMove = a; m.Smooth = 5; m.Speed = 8; }
		// The route traced by the checks: on to SphereB at (20, 0, 20), back to the origin, where
		// the raptor is destroyed, then the TRex returns to SphereA.
		Until(() => Flat(trex.transform.position, new Vector3(20, 0, 20)) < 2.5f, 10);
		Until(() => Flat(trex.transform.position, Vector3.zero) < 0.2f, 1);
		Until(() => raptor.gameObject == null, 1);
		Until(() => Flat(trex.transform.position, a.transform.position) < 2.5f, 5);
		GameObject pa = Point("ParaA", 0, -20);
		Point("ParaB", -20, -20);
		Point("ParaC", -20, 0);
		IA_Parasaurolophus para = Make<IA_Parasaurolophus>("Parasaurolophus");
		para.DinoType = 1; para.TargetMove = pa; para.Smooth = 5; para.Speed = 8;
		// "Regarder" is set to 2 s; the para stands still while it plays and trots again after 2.1
		// s, passing the origin on its way to ParaB at (−20, 0, −20).
		Anims(para.gameObject, "Trotiner", "Regarder")["Regarder"].length = 2;
		Until(() => para.animation.IsPlaying("Regarder"), 10);
		Vector3 p = para.transform.position;
		Host.Run(1.5f);
		Assert.Equal(p, para.transform.position);
		Host.Run(0.6f);
		Assert.True(para.animation.IsPlaying("Trotiner"));
		Until(() => Flat(para.transform.position, Vector3.zero) < 0.2f, 5);
		Until(() => Flat(para.transform.position, new Vector3(-20, 0, -20)) < 2.5f, 10);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D10_TheDeinoTurnsFromWallsTheDinoScratchesAtTheDoor()
	{
		// The wall at z 5 is 20 wide, 10 high and 1 deep, right in front of the Deinonychus.
		Random.seed = 1;
		DeinoIA deino = Make<DeinoIA>("Deinonychus");
		deino.gameObject.AddComponent<CharacterController>();
		deino.gameObject.layer = 2;
		deino.Speed = 1;
		At("Mur", 0, 0, 5).AddComponent<BoxCollider>().size = new Vector3(20, 10, 1);
		DinoGrattage door = Make<DinoGrattage>("DinoPorte");
		Anims(door.gameObject, "Porte", "Porte2");
		Host.Step();
		// On the first frame it collides and turns away; once clear, it moves 1/60 a frame at its
		// speed of 1.
		Assert.True(deino.InCOllide);
		Assert.NotEqual(Quaternion.identity, deino.transform.rotation);
		Until(() => !deino.InCOllide, 3);
		Vector3 p = deino.transform.position;
		Host.Step();
		Assert.Equal(1f / 60, Flat(p, deino.transform.position), 4);
		bool porte = false, porte2 = false;
		// Over 600 frames, 10 s, the door must play both "Porte" and "Porte2".
		for (int i = 0; i < 600; i++) { Host.Step(); porte |= door.animation.IsPlaying("Porte"); porte2 |= door.animation.IsPlaying("Porte2"); }
		Assert.True(porte && porte2);
		Assert.Empty(Host.Errors);
	}
}
