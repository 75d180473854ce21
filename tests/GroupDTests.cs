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
}
