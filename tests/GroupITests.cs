// Group I: decoration and small scripts (weather and light, splashes and dust, trails, sounds).
using System.Linq;
using UnityEngine;
using Xunit;

public class GroupITests : Scene
{
	static GameObject Ground(string name, float y, float size = 1000)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(0, y, 0);
		g.AddComponent<BoxCollider>().size = new Vector3(size, 0, size);
		return g;
	}

	static GameObject At(string name, float x, float y, float z)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static GameObject Emitter(string name)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<ParticleEmitter>();
		return g;
	}

	static GameObject Lit(string name, bool on)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<MeshRenderer>().enabled = on;
		return g;
	}

	[Fact]
	public void I1_LightningFlashesWithItsSoundThenShrinksBackAndFollowsItsAnchor()
	{
		Random.seed = 7;
		At("Landevik", 0, 0, 0).tag = "Player";
		GameObject suivre = At("Suivre", 0, 0, 0);
		GameObject ad = Lit("Eclair", false), nuage = Lit("Nuage", false), flash = new GameObject("Flash");
		ad.transform.localScale = new Vector3(0.5f, 1, 1);
		flash.AddComponent<Light>().enabled = false;
		CB_Eclair eclair = Make<CB_Eclair>("Orage");
		eclair.transform.position = new Vector3(0, 50, 0);
		Material m0 = new Material(), m1 = new Material();
		eclair.ad = ad; eclair.CB_Nuage = nuage; eclair.CB_Flash = flash; eclair.CB_Suivre = suivre;
		eclair.CB_Material = new[] { m0, m1 };
		eclair.CB_Son = new AudioClip { name = "tonnerre" };
		Host.Step();
		suivre.transform.position = new Vector3(10, 0, 0);
		Host.Step();
		Assert.Equal(new Vector3(10, 50, 0), eclair.transform.position);
		for (int i = 0; i < 30000 && !ad.renderer.enabled; i++) Host.Step();
		Assert.True(nuage.renderer.enabled && flash.light.enabled && !RenderSettings.fog);
		Assert.Contains("tonnerre", Host.Sounds);
		int frames = 0;
		for (; frames < 30 && ad.renderer.material != m1; frames++) Host.Step();
		Assert.InRange(frames, 11, 14);
		Host.Step(); Host.Step();
		Assert.False(ad.renderer.enabled || nuage.renderer.enabled || flash.light.enabled);
		Assert.True(RenderSettings.fog);
		Assert.Same(m0, ad.renderer.material);
		Assert.Equal(0.5f, ad.transform.localScale.x);

		GameObject ecl = Lit("EclairLocal", false), nuage2 = Lit("Nuage2", false), flash2 = new GameObject("Flash2");
		flash2.AddComponent<Light>().enabled = false;
		EclairLocalise local = Make<EclairLocalise>("Local");
		local.CB_Eclair = ecl; local.CB_Nuage = nuage2; local.CB_Flash = flash2;
		local.CB_Material = new[] { m0, m1 };
		Host.Step();
		Assert.True(ecl.renderer.enabled && nuage2.renderer.enabled && flash2.light.enabled);
		Host.Run(0.3f);
		Assert.False(ecl.renderer.enabled || flash2.light.enabled);
		Assert.Equal(0.2f, ecl.transform.localScale.x);
	}

	[Fact]
	public void I2_RainAndSpotSitOnTheTerrainAndFootSplashesOnlyAtTheLowestPoint()
	{
		Ground("Terrain", 0, 20);
		particulepluie pluie = Emitter("Pluie").AddComponent<particulepluie>();
		pluie.pluie = At("Nuages", 5, 30, 5);
		CB_HelicoSpot spot = Make<CB_HelicoSpot>("Spot");
		spot.transform.position = new Vector3(1, 20, 1);
		spot.HeightLightDependingLand = 2;
		CB_HelicoSpot loin = Make<CB_HelicoSpot>("SpotLoin");
		loin.transform.position = new Vector3(100, 20, 100);
		At("Landevik", 0, 3, 0);
		GameObject cible = At("Sol", 0, 0, 0), particle = Emitter("Eclaboussure");
		ParticleB pied = Make<ParticleB>("Pied");
		pied.cible = cible; pied.particle = particle;
		pied.transform.position = new Vector3(0, 1, 0);
		Host.Step();
		Assert.Equal(new Vector3(5, 0, 5), pluie.transform.position);
		Assert.True(pluie.particleEmitter.emit);
		Assert.Equal(2, spot.transform.position.y);
		Assert.Equal(13, loin.transform.position.y);
		Assert.Equal(2, particle.particleEmitter.maxSize);
		Assert.Equal(new Vector3(0, 0.3f, 0), particle.transform.position);
		Host.Step();
		Assert.Equal(0, particle.particleEmitter.maxSize);
		pied.transform.position = new Vector3(0, 2, 0);
		Host.Step();
		Assert.Equal(0, particle.particleEmitter.maxSize);
		pied.transform.position = new Vector3(0, 0.5f, 0);
		Host.Step();
		Assert.Equal(2, particle.particleEmitter.maxSize);
	}

	[Fact]
	public void I3_ArcSwingsItsMiddlePointAndPlotsTheBezierCurve()
	{
		GameObject arc = new GameObject("Arc");
		LineRenderer line = arc.AddComponent<LineRenderer>();
		arc.AddComponent<Bezier>().sections = 5;
		ArcBehaviour b = arc.AddComponent<ArcBehaviour>();
		b.start = At("A", 0, 0, 0).transform; b.middle = At("M", 0, 10, 0).transform; b.end = At("B", 20, 0, 0).transform;
		Host.Step();
		Assert.Equal(5, line.positions.Length);
		Assert.Equal(b.start.position, line.positions[0]);
		Assert.Equal(b.end.position, line.positions[4]);
		Assert.True(Vector3.Distance(0.25f * b.start.position + 0.5f * b.middle.position + 0.25f * b.end.position, line.positions[2]) < 1e-4f);
		Host.Run(0.6f);
		float x = b.middle.localPosition.x;
		Assert.True(x < 50);
		Host.Step();
		Assert.True(b.middle.localPosition.x < x);
	}

	[Fact]
	public void I4_UnLightSwitchesItsObjectOffAndAnimationsStartOutOfStep()
	{
		UnLight off = Make<UnLight>("Lumiere");
		Animation anim = new GameObject("Brachio").AddComponent<Animation>();
		anim.AddClip(new AnimationClip { length = 2 }, "Idle");
		anim.gameObject.AddComponent<CB_DesynchronisationAnimation>().CB_NomAnimation = "Idle";
		CB_DesynchronisationAnimation sans = Make<CB_DesynchronisationAnimation>("SansAnim");
		sans.gameObject.AddComponent<Animation>();
		sans.CB_NomAnimation = "Idle";
		Host.Step();
		Assert.False(off.gameObject.active);
		Assert.Null(anim.GetComponent<CB_DesynchronisationAnimation>());
		Assert.InRange(anim["Idle"].time, 0, 2);
		Assert.NotNull(sans.GetComponent<CB_DesynchronisationAnimation>());
	}

	[Fact]
	public void I5_DinosaurFootSplashesInTheRiverUnlessTheJeepStopsIt()
	{
		Ground("RIVIERE", 0);
		GameObject cible = At("Sol", 0, 0, 0), pSteg = Emitter("SplashSteg"), pDeino = Emitter("SplashDeino");
		footSteg steg = Make<footSteg>("Steg");
		steg.cible = cible; steg.particle = pSteg; steg.transform.position = new Vector3(0, 1, 0);
		footDeino deino = Make<footDeino>("Deino");
		deino.cible = cible; deino.particle = pDeino; deino.transform.position = new Vector3(50, 1, 0);
		Host.Step();
		Assert.Equal(2, pSteg.particleEmitter.maxSize);
		Assert.Equal(2, pDeino.particleEmitter.maxSize);
		Host.Step();
		Assert.Equal(2, pSteg.particleEmitter.maxSize);
		Assert.Equal(0, pDeino.particleEmitter.maxSize);

		stop2 s2 = Make<stop2>("Stop2"); s2.jeep = steg.gameObject; s2.transform.position = new Vector3(3, 0, 1);
		stopDeino sd = Make<stopDeino>("StopDeino"); sd.jeep = deino.gameObject; sd.transform.position = new Vector3(51, 0, 1);
		deino.transform.position = new Vector3(50, 0.9f, 0);
		Host.Step(); Host.Step();
		Assert.False(steg.move || deino.move);
		Assert.Equal(0, pSteg.particleEmitter.maxSize);
		Assert.Equal(0, pDeino.particleEmitter.maxSize);
		s2.transform.position = new Vector3(5, 0, 0);
		Host.Step();
		Assert.True(steg.move);
	}

	[Fact]
	public void I6_JeepSpattersInTheRiverUnlessStoppedAndSprayFollowsTheJeep()
	{
		Ground("RIVIERE", 0);
		GameObject[] jets = Enumerable.Range(0, 5).Select(i => Emitter("Jet" + i)).ToArray();
		ifSpatters jeep = Make<ifSpatters>("Jeep");
		jeep.transform.position = new Vector3(0, 1, 0);
		jeep.transform.rotation = Quaternion.Euler(0, 30, 0);
		jeep.Droite = jets[0]; jeep.Gauche = jets[1]; jeep.ADroite = jets[2]; jeep.AGauche = jets[3]; jeep.Fumee = jets[4];
		JeepSpatters suit = Make<JeepSpatters>("Spray"); suit.JeepAnimated = jeep.gameObject;
		jsJeepSpatters suit2 = Make<jsJeepSpatters>("Spray2"); suit2.JeepAnimated = jeep.gameObject;
		Host.Step();
		Assert.All(jets, j => Assert.True(j.particleEmitter.emit));
		Assert.Equal(jeep.transform.position, suit.transform.position);
		Assert.Equal(jeep.transform.rotation, suit2.transform.rotation);
		stop1 stop = Make<stop1>("Stop1"); stop.jeep = jeep.gameObject; stop.transform.position = new Vector3(6, 0, -6);
		Host.Step(); Host.Step();
		Assert.All(jets, j => Assert.False(j.particleEmitter.emit));
	}

	[Fact]
	public void I7_LandevikFeetSplashOnlyWhileWalkingInTheRiver()
	{
		Ground("RIVIERE", 0);
		GameObject cible = At("Landevik", 0, 0, 0), p1 = Emitter("P1"), p2 = Emitter("P2");
		Animation anim = cible.AddComponent<Animation>();
		anim.playAutomatically = false;
		anim.AddClip(new AnimationClip { length = 1, wrapMode = WrapMode.Loop }, "Walk");
		particleOnFoot foot = Make<particleOnFoot>("Pied"); foot.cible = cible; foot.particle = p1;
		jsParticleFootLandevik foot2 = Make<jsParticleFootLandevik>("Pied2"); foot2.cible = cible; foot2.particle = p2;
		Host.Step();
		Assert.Equal(2, p1.particleEmitter.maxSize);
		Assert.Equal(0, p2.particleEmitter.maxSize);
		anim.Play("Walk");
		Host.Step();
		Assert.Equal(0.8f, p2.particleEmitter.maxSize);
		foot.transform.position = foot2.transform.position = new Vector3(0, 1, 0);
		Host.Step();
		Assert.Equal(0, p1.particleEmitter.maxSize);
		Assert.Equal(0, p2.particleEmitter.maxSize);
	}

	[Fact]
	public void I8_HelicopterDustOfZone1StopsHighAndGrowsLow()
	{
		Ground("Terrain", 0);
		GameObject helico = At("Helico", 0, 45, 0);
		jsHelicoZone1 z1 = Emitter("Poussiere1").AddComponent<jsHelicoZone1>(); z1.helico = helico;
		jsHelico22Zone1 z2 = Emitter("Poussiere2").AddComponent<jsHelico22Zone1>(); z2.helico = helico;
		Host.Step();
		Assert.True(z1.particleEmitter.emit);
		Assert.Equal(0, z2.particleEmitter.maxSize);
		helico.transform.position = new Vector3(0, 30, 0);
		Host.Step();
		Assert.Equal(15, z2.particleEmitter.maxSize);
		helico.transform.position = new Vector3(0, 50, 0);
		Host.Step();
		Assert.False(z1.particleEmitter.emit);
	}

	[Fact]
	public void I9_WheelTracksAndFootprintTrailsAreLaidAndRemoved()
	{
		Ground("Terrain", 0);
		GameObject trace = At("Trace", 0, -50, 0);
		trace_roue roues = Make<trace_roue>("Jeep");
		roues.roue_D = At("RoueD", 1, 0.5f, 0); roues.roue_G = At("RoueG", -1, 0.5f, 0);
		roues.trace_de_roue = trace; roues.delay = 0.5f;
		Host.Run(0.55f);
		GameObject[] traces = Host.Objects.Where(g => g.name == "Trace(Clone)").ToArray();
		Assert.Equal(2, traces.Length);
		Assert.Contains(traces, t => t.transform.position == new Vector3(1, 0.1f, 0));
		Host.NewScene();

		Ground("Terrain", 0);
		trace = At("Trace", 0, -50, 0);
		ScriptWorkingTrace pas = Make<ScriptWorkingTrace>("Landevik");
		pas.transform.position = new Vector3(4, 2, 4);
		pas.trace = trace;
		for (int i = 0; i < 200; i++) Host.Step();
		Assert.Equal(new Vector3(4, 0, 4), GameObject.Find("Trace(Clone)").transform.position);
		for (int i = 0; i < 1200; i++) Host.Step();
		int before = Host.Objects.Count(g => g.name == "Trace(Clone)");
		for (int i = 0; i < 60; i++) Host.Step();
		Assert.Equal(before, Host.Objects.Count(g => g.name == "Trace(Clone)"));

		ScriptTrace marque = Make<ScriptTrace>("Marque");
		marque.gameObject.AddComponent<MeshRenderer>().enabled = false;
		marque.gameObject.AddComponent<Rigidbody>();
		marque.gameObject.AddComponent<SphereCollider>();
		marque.SendMessage("OnCollisionEnter");
		Host.Run(0.2f);
		Assert.False(marque.renderer.enabled);
		Host.Run(0.2f);
		Assert.True(marque.renderer.enabled);
		Assert.Null(marque.rigidbody);
		Assert.Null(marque.collider);
	}

	[Fact]
	public void I10_AnimationSpeedsAreSpreadAndSoundsPlayAtTheirTimes()
	{
		Animation troupeau = new GameObject("Troupeau").AddComponent<Animation>();
		troupeau.AddClip(new AnimationClip(), "Walk");
		troupeau.AddClip(new AnimationClip(), "Eat");
		troupeau.gameObject.AddComponent<ScriptRandomSpeedAnimations>();

		Randomplay ambiance = Make<Randomplay>("Ambiance");
		ambiance.CB_NombreSon = 2;
		ambiance.Son = new[] { new AudioClip { name = "oiseau" }, new AudioClip { name = "insecte" } };
		ambiance.VolumeSon = new[] { 1f, 0.5f };

		GameObject chasmo = new GameObject("Chasmosaure");
		chasmo.AddComponent<Animation>().AddClip(new AnimationClip { length = 13 }, "End");
		chasmo.AddComponent<AudioSource>();
		Sound_AnimChasmosaure sons = chasmo.AddComponent<Sound_AnimChasmosaure>();
		sons.Cri = new AudioClip { name = "cri" }; sons.BruitDeCage = new AudioClip { name = "cage" };
		sons.BruitCageDetruite = new AudioClip { name = "detruite" }; sons.BruitCollisionCage = new AudioClip { name = "choc" };

		GameObject baies = new GameObject("Baies");
		baies.AddComponent<Animation>().AddClip(new AnimationClip { length = 2 }, "Cueillir");
		AudioSource sonBaies = baies.AddComponent<AudioSource>();
		sonBaies.playOnAwake = false;
		sonBaies.clip = new AudioClip { name = "baies", length = 5 };
		baies.AddComponent<Script_BaiesV>();

		Host.Step();
		Assert.All(troupeau.Cast<AnimationState>(), s => Assert.InRange(s.speed, 0.95f, 1.05f));
		chasmo.animation.Play("End");
		baies.animation.Play("Cueillir");
		Host.Run(12);
		Assert.Equal(new[] { "baies", "cri", "choc", "cri", "cage", "cage", "detruite", "detruite" },
			Host.Sounds.Where(s => s != "oiseau" && s != "insecte").ToArray());
		Host.Run(20);
		Assert.Contains(Host.Sounds, s => s == "oiseau" || s == "insecte");
	}
}
