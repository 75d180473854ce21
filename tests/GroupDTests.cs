// Group D: creatures (compsognathus pack, wanderers, herbivores, pterosaurs, helicopter, baby T-rex, lab dinosaurs).
using Func = System.Func<bool>;
using UnityEngine;
using Xunit;

public class GroupDTests : Scene
{
	GameObject player;
	Camera cam;

	static GameObject At(string name, float x, float y, float z) { GameObject g = new GameObject(name); g.transform.position = new Vector3(x, y, z); return g; }

	static Animation Anims(GameObject g, params string[] names)
	{
		Animation a = g.AddComponent<Animation>();
		foreach (string n in names) a.AddClip(new AnimationClip { length = 1f }, n);
		return a;
	}

	/// <summary>The player as the island scenes hold it: "Landevik", tagged Player, with the dart gun (CB_Tir).</summary>
	GameObject Player(float x = 0, float z = 0)
	{
		player = At("Landevik", x, 0, z);
		player.tag = "Player";
		CB_Tir tir = player.AddComponent<CB_Tir>();
		tir.CB_MaxFlechette = 9;
		GameObject dart = new GameObject("Seringue");
		dart.AddComponent<CB_Flechette>();
		dart.active = false;
		tir.CB_SeringueHypodermique = dart.transform;
		CB_Tir.CB_Cible = null;
		CB_ModeVision.CB_ModeShootActive = false;
		return player;
	}

	/// <summary>A dart through the aiming mode and E, with the main camera looking down at the target.</summary>
	void Dart(GameObject target)
	{
		if (cam == null) { cam = Make<Camera>("Camera"); cam.tag = "MainCamera"; }
		cam.transform.position = target.transform.position + Vector3.up * 10;
		cam.transform.LookAt(target.transform);
		CB_ModeVision.CB_ModeShootActive = true;
		Tap("e");
		Host.Step();
		CB_ModeVision.CB_ModeShootActive = false;
	}

	static float Flat(Vector3 a, Vector3 b) { a.y = b.y; return Vector3.Distance(a, b); }
	static float Angle(Transform t, Vector3 to) { Vector3 d = to - t.position; d.y = 0; return Vector3.Angle(t.forward, d); }

	GameObject Compy(string name, float x, Transform pack)
	{
		GameObject c = At(name, x, 0, 0);
		c.transform.parent = pack;
		Cage cage = c.AddComponent<Cage>();
		cage.nomCage = "CentreMeute"; cage.vitesse = 1.5f; cage.tailleZone = 5; cage.delaiChgtDirection = 2;
		c.AddComponent<SphereCollider>();
		c.AddComponent<Rigidbody>();
		Anims(c, "Marche", "Course", "Attaque", "Titube", "Dors");
		c.AddComponent<CB_IACompsognathus>().CB_SonGriffe = new AudioClip { name = "griffe" };
		GameObject bone = new GameObject("Bip01");
		bone.transform.parent = c.transform;
		bone.transform.localRotation = Quaternion.Euler(0, 40, 0);
		bone.AddComponent<CB_UpdateBonesComps>();
		return c;
	}

	/// <summary>Pack scene: player with its controller, the damage HUD, the pack trigger with its centre and one compy.</summary>
	GameObject Pack(int max)
	{
		CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
		CB_UpdateMeute.CB_PlayerEscape = false;
		CB_LandevikMort.CB_LandevikGameOver = false;
		Random.seed = 7;
		Player(0, 0);
		Anims(player, "Trample", "Stand01");
		player.AddComponent<AudioSource>();
		player.AddComponent<CharacterController>();
		player.AddComponent<Player_Controller>();
		Player_Controller.CanMove = false;
		CB_DegatCompsognathus degat = Make<CB_DegatCompsognathus>("HUD_Degat");
		degat.CB_MaxDegat = max;
		degat.CB_TextureDegat = new Texture2D[] { new Texture2D(4, 4) { name = "sang1" }, new Texture2D(4, 4) { name = "sang2" }, new Texture2D(4, 4) { name = "sang3" } };
		GameObject meute = At("Meute", 10, 0, 0);
		meute.AddComponent<BoxCollider>().isTrigger = true;
		meute.layer = 2;
		meute.AddComponent<CB_UpdateMeute>();
		At("CentreMeute", 10, 0, 0);
		return Compy("Compy", 10, meute.transform);
	}

	static bool RunUntil(Func done, float seconds)
	{
		for (float t = 0; t < seconds; t += 1f / 60) { if (done()) return true; Host.Step(); }
		return done();
	}

	[Fact]
	public void D1_ACompyNearRunsAttacksAndBitesWithSoundAndBloodAndTheMaximumIsGameOver()
	{
		GameObject c = Pack(2);
		Transform bone = c.transform.Find("Bip01");
		Host.Step();
		Assert.Equal(3f, player.animation["Trample"].speed);
		Assert.True(c.animation.IsPlaying("Course"));
		Assert.Equal(8f, c.GetComponent<Cage>().vitesse);
		Assert.True(RunUntil(() => !c.GetComponent<Cage>().enabled, 30));
		Host.Step();
		Assert.Equal(Quaternion.identity, bone.localRotation);
		Assert.True(RunUntil(() => c.animation.IsPlaying("Attaque"), 5));
		Assert.True(Vector3.Distance(c.transform.position, player.transform.position) < 1.5f);
		Assert.Equal(0, CB_DegatCompsognathus.CB_CompteurNombreMorsure);
		Assert.True(RunUntil(() => CB_DegatCompsognathus.CB_CompteurNombreMorsure == 1, 2.5f));
		Assert.Contains("griffe", Host.Sounds);
		Assert.True(c.GetComponent<Cage>().enabled);
		Host.Step();
		Assert.True(Drew("sang1") && !Drew("sang2"));
		Assert.Equal(Quaternion.Euler(0, 40, 0), bone.localRotation);
		Assert.False(CB_LandevikMort.CB_LandevikGameOver);
		Assert.True(RunUntil(() => CB_LandevikMort.CB_LandevikGameOver, 60));
		Assert.Equal(0, CB_DegatCompsognathus.CB_CompteurNombreMorsure);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D1_CTramplesACompyInReachAndADartPutsOneToSleepWithoutItsCageAIAndBody()
	{
		GameObject c = Pack(3);
		GameObject c2 = Compy("Compy2", 14, c.transform.parent);
		Host.Step();
		Assert.True(RunUntil(() => c.animation.IsPlaying("Attaque") || c2.animation.IsPlaying("Attaque"), 40));
		GameObject biter = c.animation.IsPlaying("Attaque") ? c : c2, other = biter == c ? c2 : c;
		Tap("c");
		Assert.False(player.GetComponent<Player_Controller>().enabled);
		Assert.True(player.animation.IsPlaying("Trample"));
		Assert.True(biter.animation.IsPlaying("Titube"));
		Assert.Equal(2, biter.layer);
		Host.Run(1.1f);
		Assert.True(biter.animation.IsPlaying("Dors"));
		Assert.True(player.GetComponent<Player_Controller>().enabled);
		Assert.Null(biter.GetComponent<Cage>());
		Assert.Null(biter.GetComponent<CB_IACompsognathus>());
		Assert.Null(biter.GetComponent<Rigidbody>());
		Assert.Equal(0.1f, biter.GetComponent<SphereCollider>().radius);

		Dart(other);
		Assert.True(other.animation.IsPlaying("Titube"));
		Assert.True(player.animation.IsPlaying("Stand01"));
		Assert.False(other.GetComponent<Cage>().enabled);
		Host.Run(1.1f);
		Assert.True(other.animation.IsPlaying("Dors"));
		Assert.Null(other.GetComponent<CB_IACompsognathus>());
		Assert.Equal(0, CB_DegatCompsognathus.CB_CompteurNombreMorsure);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D1_LeavingThePackHealsOneBiteEvery5sAndResetsThePackComingBackStopsHealing()
	{
		GameObject c = Pack(3);
		Host.Step();
		CB_DegatCompsognathus.CB_CompteurNombreMorsure = 2;
		Collider body = player.GetComponent<CharacterController>();
		Host.Trigger(GameObject.Find("Meute"), "OnTriggerExit", body);
		Cage cage = c.GetComponent<Cage>();
		Assert.True(cage.enabled && cage.vitesse == 1.5f && cage.tailleZone == 5);
		Assert.True(c.animation.IsPlaying("Marche"));
		Host.Run(4.9f);
		Assert.Equal(2, CB_DegatCompsognathus.CB_CompteurNombreMorsure);
		Host.Run(0.2f);
		Assert.Equal(1, CB_DegatCompsognathus.CB_CompteurNombreMorsure);
		Host.Trigger(GameObject.Find("Meute"), "OnTriggerEnter", body);
		Host.Run(6);
		Assert.True(CB_DegatCompsognathus.CB_CompteurNombreMorsure >= 1);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D2_WanderersComeBackIntoTheirZoneTurningTowardTheCentreAndFDrivesRandomMove()
	{
		Random.seed = 5;
		At("CentreCage", 20, 0, 500);
		Cage cage = Make<Cage>("Dino");
		cage.nomCage = "CentreCage"; cage.vitesse = 5; cage.tailleZone = 20; cage.delaiChgtDirection = 1;
		cage.transform.position = new Vector3(70, 0, 500);
		CagePromenade prom = Make<CagePromenade>("Herbivore");
		prom.centre = At("CentrePromenade", -20, 0, 500); prom.vitesse = 5; prom.tailleZone = 20; prom.delaiChgtDirection = 3;
		prom.transform.position = new Vector3(-70, 0, 500);
		CB_RandomMove rm = Make<CB_RandomMove>("Raptor");
		rm.CB_szNomCage = "CentreRaptor"; rm.CB_fSpeed = 6; rm.CB_iTimerChangeDirection = 3; rm.CB_iRayonDeplacement = 30;
		rm.transform.position = new Vector3(300, 0, 300);
		rm.gameObject.AddComponent<f>();
		At("CentreRaptor", 300, 0, 300);
		Host.Step();
		Vector3 p = rm.transform.position;
		Host.Step();
		Assert.Equal(2 * 6f / 60, Vector3.Distance(p, rm.transform.position), 3);
		Host.Run(1.2f);
		float a = Angle(cage.transform, new Vector3(20, 0, 500)), b = Angle(prom.transform, new Vector3(-20, 0, 500));
		Host.Run(0.5f);
		Assert.True(Angle(cage.transform, new Vector3(20, 0, 500)) < a && Angle(prom.transform, new Vector3(-20, 0, 500)) < b);
		float far = 0;
		for (int i = 0; i < 60 * 60; i++)
		{
			Host.Step();
			if (i > 20 * 60) far = Mathf.Max(far, Mathf.Abs(cage.transform.position.x - 20), Mathf.Abs(prom.transform.position.x + 20), Flat(rm.transform.position, new Vector3(300, 0, 300)) / 2);
		}
		Assert.True(far < 30, "farthest " + far);
		Assert.Empty(Host.Errors);
	}

	GameObject Herbivore<T>(string name, float x, params string[] anims) where T : Component
	{
		GameObject g = At(name, x, 0, 300);
		Cage cage = g.AddComponent<Cage>();
		cage.nomCage = "Plaine"; cage.vitesse = 4; cage.tailleZone = 50; cage.delaiChgtDirection = 3;
		g.AddComponent<BoxCollider>().size = new Vector3(4, 4, 4);
		Anims(g, anims).wrapMode = WrapMode.Loop;
		g.AddComponent<T>();
		return g;
	}

	void Follow(GameObject g, float seconds)
	{
		for (float t = 0; t < seconds; t += 1f / 60) { player.transform.position = g.transform.position + new Vector3(5, 0, 0); Host.Step(); }
		player.transform.position = Vector3.zero;
	}

	[Fact]
	public void D3_HerbivoresFleeFasterFromTheNearPlayerOrADartThenCalmAfter3s()
	{
		Player();
		At("Plaine", 100, 0, 300);
		GameObject ig = Herbivore<CB_IAIguanondon>("Iguanodon", 60, "Course", "Marche");
		GameObject st = Herbivore<CB_IAStegosaure>("Stegosaure", 100, "idle0", "idle");
		GameObject pa = Herbivore<CB_IAParasaurolophus>("Parasaurolophus", 140, "idle0", "idle");
		Host.Step();
		Dart(ig);
		Dart(st);
		Follow(pa, 0.2f);
		Assert.True(ig.animation.IsPlaying("Course") && st.animation.IsPlaying("idle0") && pa.animation.IsPlaying("idle0"));
		Assert.All(new[] { ig, st, pa }, g => Assert.Equal(10f, g.GetComponent<Cage>().vitesse));
		Host.Run(2.9f);
		Assert.True(ig.animation.IsPlaying("Marche") && st.animation.IsPlaying("idle") && pa.animation.IsPlaying("idle"));
		Assert.All(new[] { ig, st, pa }, g => Assert.Equal(4f, g.GetComponent<Cage>().vitesse));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D3_AFleeEndsOnlyOnce3sHavePassedAndThePlayerIsGone()
	{
		Player();
		At("Plaine", 100, 0, 300);
		GameObject ig = Herbivore<CB_IAIguanondon>("Iguanodon", 60, "Course", "Marche");
		Host.Step();
		Follow(ig, 0.5f);
		Host.Run(2.3f);
		Assert.Equal(10f, ig.GetComponent<Cage>().vitesse);
		Host.Run(0.3f);
		Assert.Equal(4f, ig.GetComponent<Cage>().vitesse);
		Follow(ig, 5);
		Assert.Equal(10f, ig.GetComponent<Cage>().vitesse);
		Host.Step();
		Host.Step();
		Assert.Equal(4f, ig.GetComponent<Cage>().vitesse);
	}

	/// <summary>Phase holders: the player's ScriptEnregistrement, the helicopter climb trigger (with the meshes it hides), the cage trigger.</summary>
	void Phases(int phase, bool beforeHelico)
	{
		player.AddComponent<ScriptEnregistrement>().phaseDeJeu = phase;
		foreach (string t in new[] { "KatiMesh", "LunetteMesh", "fusilMesh" }) new GameObject(t).tag = t;
		ScriptMonteeHelico mh = Make<ScriptMonteeHelico>("TriggerMonteeHelico");
		mh.enabled = false;
		mh.firstTime = beforeHelico;
		Make<ScriptPoseCage>("TriggerPoseCage").enabled = false;
		At("CentreCagePtero", 0, 100, 1000);
		At("PrefabHelicoContainer", 50, 90, 50);
	}

	GameObject Ptero(string centre)
	{
		GameObject g = At("Ptero", 0, 60, 100);
		g.AddComponent<SphereCollider>().radius = 2;
		CageAerienne cage = g.AddComponent<CageAerienne>();
		cage.centre = At(centre, 0, 60, 150);
		g.AddComponent<UpdatePtero>();
		g.AddComponent<ComeToMe>();
		g.AddComponent<ScriptAttaquePtero>();
		return g;
	}

	[Fact]
	public void D4_PterosaursWanderInTheAirAShotOneSpeedsUpCountsComesToThePlayerThenGoesToTheCage()
	{
		Random.seed = 11;
		Player();
		Phases(1, true);
		GameObject pteranodon = At("Pteranodon", 500, 80, 500);
		pteranodon.AddComponent<SphereCollider>().radius = 4;
		CB_RandomMove rm = pteranodon.AddComponent<CB_RandomMove>();
		rm.CB_szNomCage = "CentrePteranodon"; rm.CB_fSpeed = 100; rm.CB_iTimerChangeDirection = 4; rm.CB_iRayonDeplacement = 200;
		At("CentrePteranodon", 500, 80, 500);
		pteranodon.AddComponent<CB_IAPterodactyle>();
		GameObject ptero = Ptero("CentrePtero");
		Host.Run(10);
		Assert.Equal(80, pteranodon.transform.position.y, 2);
		Assert.True(Flat(pteranodon.transform.position, new Vector3(500, 80, 500)) < 300);
		Assert.True(Vector3.Distance(ptero.transform.position, new Vector3(0, 60, 150)) < 300);
		Dart(pteranodon);
		Assert.Equal(200f, rm.CB_fSpeed);
		Host.Run(3.1f);
		Assert.Equal(100f, rm.CB_fSpeed);

		ptero.transform.position = new Vector3(0, 60, 100);
		Dart(ptero);
		Assert.Equal(1, GameObject.Find("TriggerPoseCage").GetComponent<ScriptPoseCage>().compteurPtero);
		Assert.Equal("CentreCagePtero", ptero.GetComponent<CageAerienne>().centre.name);
		Assert.False(ptero.GetComponent<ScriptAttaquePtero>().enabled);
		ComeToMe come = ptero.GetComponent<ComeToMe>();
		Assert.True(come.enabled && come.nom == "Landevik");
		Assert.True(RunUntil(() => Vector3.Distance(ptero.transform.position, player.transform.position) < 25, 5));
		Host.Step();
		Assert.False(come.enabled);
		float d = Vector3.Distance(ptero.transform.position, new Vector3(0, 100, 1000));
		Host.Run(10);
		Assert.True(Vector3.Distance(ptero.transform.position, new Vector3(0, 100, 1000)) < d - 200);
		Assert.Equal(1, GameObject.Find("TriggerPoseCage").GetComponent<ScriptPoseCage>().compteurPtero);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D4_ThePteroZoneFollowsTheGamePhase()
	{
		Player();
		Phases(1, true);
		GameObject ptero = Ptero("CentrePtero");
		CageAerienne cage = ptero.GetComponent<CageAerienne>();
		Host.Run(0.5f);
		Assert.Equal("CentrePtero", cage.centre.name);
		GameObject.Find("TriggerMonteeHelico").GetComponent<ScriptMonteeHelico>().firstTime = false;
		Host.Step();
		Assert.Equal("PrefabHelicoContainer", cage.centre.name);
		Assert.Equal(100f, cage.tailleZone);
		ptero.GetComponent<ComeToMe>().nom = "Landevik";
		ptero.GetComponent<ComeToMe>().enabled = true;
		player.GetComponent<ScriptEnregistrement>().phaseDeJeu = 2;
		Host.Step();
		Assert.Equal("CentreCagePtero", cage.centre.name);
		Assert.Equal(300f, cage.tailleZone);
		Assert.False(ptero.GetComponent<ComeToMe>().enabled);
		Assert.True(ptero.GetComponent<ScriptAttaquePtero>().boolUrgence);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D5_TheHelicopterWandersInItsZoneAtItsHeightAndChangeCenterMovesTheZone()
	{
		Random.seed = 2;
		At("ZoneHelico", 0, 80, 300);
		At("ChargementZone3", 400, 80, 300);
		CB_DeplacementHelico h = Make<CB_DeplacementHelico>("Helico");
		h.nomCage = "ZoneHelico"; h.vitesse = 10; h.tailleZone = 60; h.delaiChgtDirection = 2;
		h.transform.position = new Vector3(50, 80, 300);
		float far = 0;
		for (int i = 0; i < 60 * 60; i++)
		{
			Host.Step();
			Assert.Equal(80, h.transform.position.y, 0);
			if (i > 10 * 60) far = Mathf.Max(far, Vector3.Distance(h.transform.position, new Vector3(0, 80, 300)));
		}
		Assert.True(far < 120, "farthest " + far);
		h.gameObject.SendMessage("ChangeCenter", "ChargementZone3");
		Host.Run(60);
		Assert.True(Vector3.Distance(h.transform.position, new Vector3(400, 80, 300)) < 120);
		Assert.Empty(Host.Errors);
	}

	/// <summary>The baby (BabyTRex) that cries, its mother (MamanTRex) and the player with its phase.</summary>
	ScriptCriBaby Baby(float motherX, int phase)
	{
		Player(0, -300);
		player.AddComponent<ScriptEnregistrement>().phaseDeJeu = phase;
		GameObject baby = At("BabyTRex", 0, 0, 0);
		CagePromenade cp = baby.AddComponent<CagePromenade>();
		cp.centre = At("CentreBaby", 0, 0, 0); cp.vitesse = 1; cp.tailleZone = 20; cp.delaiChgtDirection = 3;
		Anims(baby, "cri", "marche");
		ScriptCriBaby cri = baby.AddComponent<ScriptCriBaby>();
		cri.cri = new AudioClip { name = "cri_bebe" }; cri.delaiCri = 10;
		GameObject mother = At("MamanTRex", motherX, 0, 0);
		cp = mother.AddComponent<CagePromenade>();
		cp.centre = At("CentreMaman", motherX, 0, 0); cp.vitesse = 1; cp.tailleZone = 20; cp.delaiChgtDirection = 3;
		mother.AddComponent<ComeToMe>();
		At("DummyCentrePhase2", 500, 0, 500);
		return cri;
	}

	[Fact]
	public void D6_TheBabyCriesAtIntervalsItsMotherComesAndBothWalkOnWhenSheIsNear()
	{
		ScriptCriBaby cri = Baby(80, 0);
		GameObject mother = GameObject.Find("MamanTRex");
		Host.Run(4.9f);
		Assert.True(cri.animation.IsPlaying("marche") && cri.GetComponent<CagePromenade>().enabled);
		Assert.DoesNotContain("cri_bebe", Host.Sounds);
		Host.Run(0.2f);
		Assert.True(cri.entrainDeCrier && cri.animation.IsPlaying("cri"));
		Assert.False(cri.GetComponent<CagePromenade>().enabled);
		Assert.Contains("cri_bebe", Host.Sounds);
		ComeToMe come = mother.GetComponent<ComeToMe>();
		Assert.True(come.enabled && come.nom == "BabyTRex");
		Assert.False(mother.GetComponent<CagePromenade>().enabled);
		Host.Run(1);
		Assert.False(cri.entrainDeCrier);
		Assert.True(RunUntil(() => !come.enabled, 5));
		Assert.True(Flat(mother.transform.position, cri.transform.position) < 15);
		Assert.True(RunUntil(() => mother.GetComponent<CagePromenade>().enabled, 3));
		Assert.True(cri.GetComponent<CagePromenade>().enabled && cri.animation.IsPlaying("marche"));
		int cries = Host.Sounds.Count;
		Host.Run(9);
		Assert.Equal(cries, Host.Sounds.Count);
		Host.Run(1.1f);
		Assert.Equal(cries + 1, Host.Sounds.Count);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D6_AFarMotherStaysAndInPhase2TheBabyCriesLessOftenInItsNewZone()
	{
		ScriptCriBaby cri = Baby(300, 2);
		Host.Run(5.1f);
		Assert.False(GameObject.Find("MamanTRex").GetComponent<ComeToMe>().enabled);
		Assert.Equal("DummyCentrePhase2", cri.GetComponent<CagePromenade>().centre.name);
		Host.Run(5.8f);
		Assert.Single(Host.Sounds);
		Host.Run(0.2f);
		Assert.Equal(2, Host.Sounds.Count);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D7_CompiesComeAtThePlayerFleeThePlayedCryAndWanderAgainWhenFar()
	{
		Player();
		ScriptEnregistrement enr = player.AddComponent<ScriptEnregistrement>();
		GameObject baby = new GameObject("BabyTRex");
		ScriptCriBaby cri = baby.AddComponent<ScriptCriBaby>();
		cri.cri = new AudioClip { name = "cri_bebe" };
		cri.enabled = false;
		At("MamanTRex", 0, 0, 900);
		GameObject c = At("Conso", 90, 0, 0);
		CagePromenade cp = c.AddComponent<CagePromenade>();
		cp.centre = At("CentreConso", 90, 0, 0); cp.vitesse = 2; cp.tailleZone = 20; cp.delaiChgtDirection = 3;
		c.AddComponent<ComeToMe>();
		Anims(c, "Attaque", "Course");
		c.AddComponent<ScriptAttaqueConso>();
		c.AddComponent<ScriptFuiteConso>();
		Host.Step();
		Host.Step();
		Assert.True(c.GetComponent<ScriptAttaqueConso>().enabled && c.GetComponent<ComeToMe>().enabled);
		Assert.False(cp.enabled);
		Assert.True(c.animation.IsPlaying("Attaque"));
		Host.Run(0.2f);
		Assert.True(Flat(c.transform.position, Vector3.zero) < 85);
		enr.estEnregistre = 1;
		Input.Press("mouse 0");
		Host.Step();
		Input.Release("mouse 0");
		Assert.Contains("cri_bebe", Host.Sounds);
		Host.Step();
		Assert.False(c.GetComponent<ScriptAttaqueConso>().enabled);
		Assert.True(c.animation.IsPlaying("Course"));
		Assert.True(RunUntil(() => cp.enabled, 3));
		Assert.True(Flat(c.transform.position, Vector3.zero) > 200);
		Assert.False(c.GetComponent<ComeToMe>().enabled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D8_TheMotherCloseByTurnsToThePlayerBitesOnceAndTakesTheControl()
	{
		Player(0, 0);
		Anims(player, "Stand01");
		player.AddComponent<AudioSource>();
		player.AddComponent<CharacterController>();
		Player_Controller.CanMove = false;
		Player_Controller pc = player.AddComponent<Player_Controller>();
		GameObject mother = At("MamanTRex", 0, 0, 30);
		CagePromenade cp = mother.AddComponent<CagePromenade>();
		cp.centre = At("CentreMaman", 0, 0, 30); cp.vitesse = 1; cp.tailleZone = 20; cp.delaiChgtDirection = 3;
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
		Host.Run(2);
		Assert.False(mother.animation.IsPlaying("Croque"));
		Assert.True(Angle(mother.transform, player.transform.position) < 5);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D9_BirdsWanderRoundTheirCentreButterfliesOnlyNearThePlayer()
	{
		Random.seed = 4;
		Player(1000, 0);
		CB_Oiseau bird = Make<CB_Oiseau>("Oiseau");
		bird.centre = At("CentreOiseau", 0, 30, 100); bird.vitesse = 8; bird.tailleZone = 20; bird.delaiChgtDirection = 2;
		bird.transform.position = new Vector3(50, 30, 100);
		CB_Papillon pap = Make<CB_Papillon>("Papillon");
		pap.centre = At("CentrePapillon", 0, 1, 0); pap.VitesseMax = 2; pap.tailleZone = 3; pap.delaiChgtDirection = 2;
		pap.transform.position = new Vector3(10, 1, 0);
		Host.Run(2);
		Assert.Equal(new Vector3(10, 1, 0), pap.transform.position);
		player.transform.position = Vector3.zero;
		float far = 0, farPap = 0;
		for (int i = 0; i < 40 * 60; i++)
		{
			Host.Step();
			if (i > 10 * 60) { far = Mathf.Max(far, Vector3.Distance(bird.transform.position, bird.centre.transform.position)); farPap = Mathf.Max(farPap, Vector3.Distance(pap.transform.position, pap.centre.transform.position)); }
		}
		Assert.True(far < 60, "bird " + far);
		Assert.True(farPap < 5, "butterfly " + farPap);
		Assert.Empty(Host.Errors);
	}

	static GameObject Point(string name, float x, float z) { GameObject g = At(name, x, 0, z); g.AddComponent<SphereCollider>().radius = 0.5f; g.layer = 2; return g; }

	[Fact]
	public void D10_LabDinosaursFollowTheirWaypointsAndMeetTheEndOfThePath()
	{
		Random.seed = 9;
		GameObject a = Point("SphereA", 0, 20);
		Point("SphereB", 20, 20);
		DinoMove trex = Make<DinoMove>("TRex");
		trex.DinoType = 1; trex.TargetMove = a; trex.Smooth = 5; trex.Speed = 8;
		DinoMove raptor = Make<DinoMove>("Raptor");
		raptor.DinoType = 2; raptor.TargetMove = a; raptor.Smooth = 5; raptor.Speed = 8;
		Assert.True(RunUntil(() => Flat(trex.transform.position, new Vector3(20, 0, 20)) < 2.5f, 10));
		Assert.True(RunUntil(() => Flat(trex.transform.position, Vector3.zero) < 0.2f, 1));
		Assert.True(RunUntil(() => raptor.gameObject == null, 1));
		Assert.True(RunUntil(() => Flat(trex.transform.position, a.transform.position) < 2.5f, 5));
		GameObject pa = Point("ParaA", 0, -20);
		Point("ParaB", -20, -20);
		Point("ParaC", -20, 0);
		IA_Parasaurolophus para = Make<IA_Parasaurolophus>("Parasaurolophus");
		para.DinoType = 1; para.TargetMove = pa; para.Smooth = 5; para.Speed = 8;
		Anims(para.gameObject, "Trotiner", "Regarder");
		para.animation["Regarder"].length = 2;
		Assert.True(RunUntil(() => para.animation.IsPlaying("Regarder"), 10));
		Vector3 p = para.transform.position;
		Host.Run(1.5f);
		Assert.Equal(p, para.transform.position);
		Host.Run(0.6f);
		Assert.True(para.animation.IsPlaying("Trotiner"));
		Assert.True(RunUntil(() => Flat(para.transform.position, Vector3.zero) < 0.2f, 5));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void D10_TheDeinonychusTurnsAwayFromObstaclesAndTheDinoScratchesAtTheDoor()
	{
		Random.seed = 1;
		DeinoIA deino = Make<DeinoIA>("Deinonychus");
		deino.gameObject.AddComponent<CharacterController>();
		deino.gameObject.layer = 2;
		deino.Speed = 1;
		GameObject wall = At("Mur", 0, 0, 5);
		wall.AddComponent<BoxCollider>().size = new Vector3(20, 10, 1);
		DinoGrattage door = Make<DinoGrattage>("DinoPorte");
		Anims(door.gameObject, "Porte", "Porte2");
		Host.Step();
		Assert.True(deino.InCOllide);
		Assert.NotEqual(Quaternion.identity, deino.transform.rotation);
		Assert.True(RunUntil(() => !deino.InCOllide, 3));
		Vector3 p = deino.transform.position;
		Host.Step();
		Assert.True(Vector3.Distance(p, deino.transform.position) > 0.5f);
		bool porte = false, porte2 = false;
		for (int i = 0; i < 600; i++) { Host.Step(); porte |= door.animation.IsPlaying("Porte"); porte2 |= door.animation.IsPlaying("Porte2"); }
		Assert.True(porte && porte2);
		Assert.Empty(Host.Errors);
	}
}
