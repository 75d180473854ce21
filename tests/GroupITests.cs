// Group I: decoration and small scripts (weather and light, splashes and dust, trails, sounds), one test a job.
using System.Linq;
using UnityEngine;
using Xunit;

public class GroupITests : Scene
{
	/// <summary>
	/// Builds a flat BoxCollider at height y, size wide on x and z and zero thick. The tests name
	/// it "Terrain" or "RIVIERE", and a renamed river changes what the scripts do. A size of 20
	/// leaves positions at x 50 or 100 off the ground.
	/// </summary>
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

	/// <summary>
	/// The renderer starts disabled so a test can see the script under test switch it on.
	/// </summary>
	static GameObject Lit(string name)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<MeshRenderer>().enabled = false;
		return g;
	}

	/// <summary>
	/// The light starts disabled for the same reason.
	/// </summary>
	static GameObject Flash(string name)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<Light>().enabled = false;
		return g;
	}

	/// <summary>
	/// Counts the copies made of the object named "Trace"; Unity gives each instantiated copy the
	/// "(Clone)" suffix.
	/// </summary>
	static int Traces() { return Host.Objects.Count(g => g.name == "Trace(Clone)"); }

	/// <summary>A foot script one metre above the ground point "Sol", with its splash emitter, as a creature's scene holds it.</summary>
	static T Foot<T>() where T : Component
	{
		T foot = Make<T>(typeof(T).Name);
		Boo.Lang.Runtime.RuntimeServices.SetProperty(foot, "cible", At("Sol", 0, 0, 0));
		Boo.Lang.Runtime.RuntimeServices.SetProperty(foot, "particle", Emitter("Splash"));
		foot.transform.position = new Vector3(0, 1, 0);
		return foot;
	}

	// Weather and light

	static CB_Eclair Orage()
	{
		CB_Eclair eclair = Make<CB_Eclair>("Orage");
		eclair.transform.position = new Vector3(0, 50, 0);
		eclair.ad = Lit("Eclair"); eclair.CB_Nuage = Lit("Nuage"); eclair.CB_Flash = Flash("Flash"); eclair.CB_Suivre = At("Suivre", 0, 0, 0);
		// An x scale of 0.5 is the rest size the strike test expects back after the flash.
		eclair.ad.transform.localScale = new Vector3(0.5f, 1, 1);
		eclair.CB_Material = new[] { new Material(), new Material() };
		eclair.CB_Son = new AudioClip { name = "tonnerre" };
		// A fixed seed makes the random strike timing repeat from run to run.
		Random.seed = 7;
		return eclair;
	}

	/// <summary>
	/// Steps until the bolt's renderer turns on, for at most 30000 steps.
	/// </summary>
	static void Strike(CB_Eclair eclair) { for (int i = 0; i < 30000 && !eclair.ad.renderer.enabled; i++) Host.Step(); }

	[Fact]
	public void I_Eclair_StrikesAtRandomWithThunderThenShrinksBackToRest()
	{
		CB_Eclair eclair = Orage();
		// Fog starts on so the test can see the strike turn it off and then back on.
		RenderSettings.fog = true;
		Strike(eclair);
		Assert.True(eclair.CB_Nuage.renderer.enabled && eclair.CB_Flash.light.enabled && !RenderSettings.fog);
		Assert.Equal(new[] { "tonnerre" }, Host.Sounds);
		int frames = 0;
		// Counts the steps until the bolt switches to the second material; the test expects
		// between 11 and 14.
		for (; frames < 30 && eclair.ad.renderer.material != eclair.CB_Material[1]; frames++) Host.Step();
		Assert.InRange(frames, 11, 14);
		// Two steps later everything is dark again, fog is back, the bolt is on material 0, and
		// its x scale is back to 0.5.
		Host.Step(); Host.Step();
		Assert.False(eclair.ad.renderer.enabled || eclair.CB_Nuage.renderer.enabled || eclair.CB_Flash.light.enabled);
		Assert.True(RenderSettings.fog);
		Assert.Same(eclair.CB_Material[0], eclair.ad.renderer.material);
		Assert.Equal(0.5f, eclair.ad.transform.localScale.x);
	}

	[Fact]
	public void I_Eclair_FollowsItsAnchorAtRestButHoldsStillWhileStriking()
	{
		CB_Eclair eclair = Orage();
		Host.Step();
		// At rest the storm follows its anchor on x and z but keeps its own height: an anchor at
		// (10, 0, 0) puts it at (10, 50, 0).
		eclair.CB_Suivre.transform.position = new Vector3(10, 0, 0);
		Host.Step();
		Assert.Equal(new Vector3(10, 50, 0), eclair.transform.position);
		Strike(eclair);
		// While striking, the storm stays at x 10 even though the anchor has moved to x 20; two
		// steps after the strike it catches up.
		eclair.CB_Suivre.transform.position = new Vector3(20, 0, 0);
		for (int i = 0; i < 30 && eclair.ad.renderer.material != eclair.CB_Material[1]; i++) Host.Step();
		Host.Step();
		Assert.Equal(10, eclair.transform.position.x);
		Host.Step(); Host.Step();
		Assert.Equal(20, eclair.transform.position.x);
	}

	[Fact]
	public void I_EclairLocalise_FlashesOnceWithThunderAtTheListenerThenGoesOut()
	{
		// The thunder is expected at the listener stored in InGame.ListenerInGame, so one is set
		// before the first step.
		InGame.ListenerInGame = At("ListenerArene", 0, 0, 0);
		EclairLocalise local = Make<EclairLocalise>("Local");
		local.CB_Eclair = Lit("EclairLocal"); local.CB_Nuage = Lit("Nuage"); local.CB_Flash = Flash("Flash");
		local.CB_Material = new[] { new Material(), new Material() };
		local.CB_Son = new AudioClip { name = "tonnerre" };
		Host.Step();
		Assert.True(local.CB_Eclair.renderer.enabled && local.CB_Nuage.renderer.enabled && local.CB_Flash.light.enabled && !RenderSettings.fog);
		Assert.Equal(new[] { "tonnerre" }, Host.Sounds);
		// After 0.3 the bolt, cloud and flash are off, fog is back, and the bolt's x scale is 0.2.
		// A further second brings no second flash and no second sound.
		Host.Run(0.3f);
		Assert.False(local.CB_Eclair.renderer.enabled || local.CB_Nuage.renderer.enabled || local.CB_Flash.light.enabled);
		Assert.True(RenderSettings.fog);
		Assert.Equal(0.2f, local.CB_Eclair.transform.localScale.x);
		Host.Run(1);
		Assert.False(local.CB_Eclair.renderer.enabled);
		Assert.Single(Host.Sounds);
	}

	[Fact]
	public void I_particulepluie_EmitsOnTheTerrainBelowItsCloudsAndStaysWhereNoTerrainIs()
	{
		Ground("Terrain", 0, 20);
		particulepluie pluie = Emitter("Pluie").AddComponent<particulepluie>();
		pluie.particleEmitter.emit = false;
		// The y rotation of 40 lets the test see the script clear it.
		pluie.transform.rotation = Quaternion.Euler(0, 40, 0);
		pluie.pluie = At("Nuages", 5, 30, 5);
		// The emitter turns on and drops onto the ground below the clouds: clouds at (5, 30, 5)
		// put it at (5, 0, 5).
		Host.Step();
		Assert.True(pluie.particleEmitter.emit);
		Assert.Equal(new Vector3(5, 0, 5), pluie.transform.position);
		Assert.Equal(0, pluie.transform.rotation.y);
		// Clouds at (100, 30, 100) are past the 20-wide ground, so the emitter keeps its last
		// position.
		pluie.pluie.transform.position = new Vector3(100, 30, 100);
		Host.Step();
		Assert.Equal(new Vector3(5, 0, 5), pluie.transform.position);
	}

	[Fact]
	public void I_ParticleB_SplashesOnlyAsTheFootComesDownToItsLowest()
	{
		ParticleB pied = Foot<ParticleB>();
		GameObject particle = pied.particle;
		// On the first step the splash has size 2 and is placed at (0, 0.3, 0), just above Sol. On
		// the next step, with the foot unmoved, the size is back to 0.
		Host.Step();
		Assert.Equal(2, particle.particleEmitter.maxSize);
		Assert.Equal(new Vector3(0, 0.3f, 0), particle.transform.position);
		Host.Step();
		Assert.Equal(0, particle.particleEmitter.maxSize);
		// Raising the foot gives no splash, but lowering it from 2 to 0.5 does.
		pied.transform.position = new Vector3(0, 2, 0);
		Host.Step();
		Assert.Equal(0, particle.particleEmitter.maxSize);
		pied.transform.position = new Vector3(0, 0.5f, 0);
		Host.Step();
		Assert.Equal(2, particle.particleEmitter.maxSize);
	}

	[Fact]
	public void I_CB_DesynchronisationAnimation_StartsItsAnimationAtARandomPhaseOnlyWhereItHasIt()
	{
		Animation anim = new GameObject("Brachio").AddComponent<Animation>();
		anim.AddClip(new AnimationClip { length = 2 }, "Idle");
		anim.gameObject.AddComponent<CB_DesynchronisationAnimation>().CB_NomAnimation = "Idle";
		// This object has an Animation but no "Idle" clip, which is the case where the script is
		// expected to stay attached.
		CB_DesynchronisationAnimation sans = Make<CB_DesynchronisationAnimation>("SansAnim");
		sans.gameObject.AddComponent<Animation>();
		sans.CB_NomAnimation = "Idle";
		Random.seed = 3;
		Host.Step();
		Assert.Null(anim.GetComponent<CB_DesynchronisationAnimation>());
		// The script removes itself where the clip exists, leaving it at a time within the clip's
		// length of 2.
		Assert.InRange(anim["Idle"].time, 0.02f, 2);
		Assert.NotNull(sans.GetComponent<CB_DesynchronisationAnimation>());
	}

	[Fact]
	public void I_ArcBehaviour_SwingsItsMiddlePointAndBezierPlotsTheCurve()
	{
		GameObject arc = new GameObject("Arc");
		LineRenderer line = arc.AddComponent<LineRenderer>();
		// Five sections give five line points, at t = 0, 0.25, 0.5, 0.75 and 1.
		arc.AddComponent<Bezier>().sections = 5;
		ArcBehaviour b = arc.AddComponent<ArcBehaviour>();
		b.start = At("A", 0, 0, 0).transform; b.middle = At("M", 0, 10, 0).transform; b.end = At("B", 20, 0, 0).transform;
		Host.Step();
		Assert.Equal(5, line.positions.Length);
		Assert.Equal(b.start.position, line.positions[0]);
		Assert.Equal(b.end.position, line.positions[4]);
		// At t = 0.5 a quadratic Bezier is 0.25·A + 0.5·M + 0.25·B, which gives (5, 5, 0) for
		// these points.
		Assert.True(Vector3.Distance(0.25f * b.start.position + 0.5f * b.middle.position + 0.25f * b.end.position, line.positions[2]) < 1e-4f);
		// After 0.6 the middle point has moved to an x below 50, and on the next step it is still
		// decreasing.
		Host.Run(0.6f);
		float x = b.middle.localPosition.x;
		Assert.True(x < 50);
		Host.Step();
		Assert.True(b.middle.localPosition.x < x);
	}

	[Fact]
	public void I_UnLight_SwitchesItsObjectOff()
	{
		UnLight off = Make<UnLight>("Lumiere");
		Host.Step();
		Assert.False(off.gameObject.active);
	}

	[Fact]
	public void I_CB_HelicoSpot_HoldsAboveTheTerrainOrAboveLandevikWhereNoGroundIs()
	{
		Ground("Terrain", 0, 20);
		At("Landevik", 0, 3, 0);
		CB_HelicoSpot spot = Make<CB_HelicoSpot>("Spot");
		spot.transform.position = new Vector3(1, 20, 1);
		// A ground hit at y 0 plus a height of 2 gives (1, 2, 1). For the far spot there is no
		// ground below, and it ends at y 13, ten above Landevik's y of 3.
		spot.HeightLightDependingLand = 2;
		CB_HelicoSpot loin = Make<CB_HelicoSpot>("SpotLoin");
		loin.transform.position = new Vector3(100, 20, 100);
		Host.Step();
		Assert.Equal(new Vector3(1, 2, 1), spot.transform.position);
		Assert.Equal(new Vector3(100, 13, 100), loin.transform.position);
	}

	// Splashes and dust

	[Fact]
	public void I_footDeino_SplashesInTheRiverAsTheFootComesDownButNotWhileItRests()
	{
		Ground("RIVIERE", 0);
		footDeino deino = Foot<footDeino>();
		GameObject p = deino.particle;
		// The splash shows on the first step and not on the second. Coming down to 1.1 shows it
		// again, and rising to 1.5 clears it.
		Host.Step();
		Assert.Equal(2, p.particleEmitter.maxSize);
		Host.Step();
		Assert.Equal(0, p.particleEmitter.maxSize);
		deino.transform.position = new Vector3(0, 1.1f, 0);
		Host.Step();
		Assert.Equal(2, p.particleEmitter.maxSize);
		deino.transform.position = new Vector3(0, 1.5f, 0);
		Host.Step();
		Assert.Equal(0, p.particleEmitter.maxSize);
	}

	[Fact]
	public void I_footSteg_SplashesAtItsLowestInTheRiverOnly()
	{
		Ground("RIVIERE", 0, 20);
		footSteg steg = Foot<footSteg>();
		GameObject p = steg.particle;
		// footSteg shows its splash at (0, 0.3, 0) after two steps. It shows none while rising, or
		// at x 50, which is past the 20-wide river.
		Host.Step(); Host.Step();
		Assert.Equal(2, p.particleEmitter.maxSize);
		Assert.Equal(new Vector3(0, 0.3f, 0), p.transform.position);
		steg.transform.position = new Vector3(0, 1.5f, 0);
		Host.Step();
		Assert.Equal(0, p.particleEmitter.maxSize);
		steg.transform.position = new Vector3(50, 1, 0);
		Host.Step();
		Assert.Equal(0, p.particleEmitter.maxSize);
	}

	static ifSpatters Jeep(GameObject[] jets)
	{
		ifSpatters jeep = Make<ifSpatters>("Jeep");
		jeep.transform.position = new Vector3(0, 1, 0);
		jeep.transform.rotation = Quaternion.Euler(0, 30, 0);
		// The jets are passed in this order: Droite, Gauche, ADroite, AGauche, Fumee.
		jeep.Droite = jets[0]; jeep.Gauche = jets[1]; jeep.ADroite = jets[2]; jeep.AGauche = jets[3]; jeep.Fumee = jets[4];
		return jeep;
	}

	[Fact]
	public void I_ifSpatters_SpraysFromAllWheelsInTheRiverOnly()
	{
		Ground("RIVIERE", 0, 20);
		// The Terrain lies at y -1, under the river, so at x 50 the jeep is over Terrain only and
		// every jet stops.
		Ground("Terrain", -1);
		GameObject[] jets = Enumerable.Range(0, 5).Select(i => Emitter("Jet" + i)).ToArray();
		ifSpatters jeep = Jeep(jets);
		Host.Step();
		Assert.All(jets, j => Assert.True(j.particleEmitter.emit));
		jeep.transform.position = new Vector3(50, 1, 0);
		Host.Step();
		Assert.All(jets, j => Assert.False(j.particleEmitter.emit));
	}

	[Theory]
	[InlineData(typeof(JeepSpatters))]
	[InlineData(typeof(jsJeepSpatters))]
	public void I_JeepSpatters_jsJeepSpatters_FollowTheJeep(System.Type script)
	{
		GameObject jeep = At("Jeep", 3, 1, 4), spray = new GameObject("Spray");
		jeep.transform.rotation = Quaternion.Euler(0, 30, 0);
		// Both scripts expose the same field name, so one test sets it by name and expects the
		// spray to copy the jeep's position and rotation.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(spray.AddComponent(script), "JeepAnimated", jeep);
		Host.Step();
		Assert.Equal(new Vector3(3, 1, 4), spray.transform.position);
		Assert.Equal(jeep.transform.rotation, spray.transform.rotation);
	}

	[Fact]
	public void I_stop2_StopsTheStegosaurSplashNearItAndLetsItGoAway()
	{
		Ground("RIVIERE", 0);
		footSteg steg = Foot<footSteg>();
		GameObject p = steg.particle;
		// The stop at (3, 0, 1) halts the stegosaur and clears its splash. Moved to (5, 0, 0), it
		// lets the stegosaur move and splash again.
		stop2 stop = Make<stop2>("Stop2"); stop.jeep = steg.gameObject; stop.transform.position = new Vector3(3, 0, 1);
		Host.Step(); Host.Step();
		Assert.False(steg.move);
		Assert.Equal(0, p.particleEmitter.maxSize);
		stop.transform.position = new Vector3(5, 0, 0);
		Host.Step(); Host.Step();
		Assert.True(steg.move);
		Assert.Equal(2, p.particleEmitter.maxSize);
	}

	[Fact]
	public void I_stopDeino_StopsTheDeinonychusSplashNearItAndLetsItGoAway()
	{
		Ground("RIVIERE", 0);
		footDeino deino = Foot<footDeino>();
		// The stop at (1, 0, 1) halts the deinonychus; moved to (3, 0, 0), it lets it move again.
		stopDeino stop = Make<stopDeino>("StopDeino"); stop.jeep = deino.gameObject; stop.transform.position = new Vector3(1, 0, 1);
		Host.Step();
		Assert.False(deino.move);
		stop.transform.position = new Vector3(3, 0, 0);
		Host.Step();
		Assert.True(deino.move);
	}

	[Fact]
	public void I_stop1_StopsTheJeepSpraysWithinSevenMetres()
	{
		Ground("RIVIERE", 0);
		GameObject[] jets = Enumerable.Range(0, 5).Select(i => Emitter("Jet" + i)).ToArray();
		ifSpatters jeep = Jeep(jets);
		// With the stop at (6, 0, -6) all five jets turn off. At (8, 0, 0) the jeep moves again
		// and every jet emits.
		stop1 stop = Make<stop1>("Stop1"); stop.jeep = jeep.gameObject; stop.transform.position = new Vector3(6, 0, -6);
		Host.Step(); Host.Step();
		Assert.All(jets, j => Assert.False(j.particleEmitter.emit));
		stop.transform.position = new Vector3(8, 0, 0);
		Host.Step(); Host.Step();
		Assert.True(jeep.move);
		Assert.All(jets, j => Assert.True(j.particleEmitter.emit));
	}

	[Fact]
	public void I_particleOnFoot_SplashesWhileTheFootIsAtItsLowest()
	{
		GameObject p = Emitter("P");
		particleOnFoot foot = Make<particleOnFoot>("Pied"); foot.cible = At("Landevik", 0, 0, 0); foot.particle = p;
		Host.Step(); Host.Step();
		Assert.Equal(2, p.particleEmitter.maxSize);
		// After two steps the splash has size 2 at (0, -0.7, 0). Raising the foot to y 1 clears
		// it.
		Assert.Equal(new Vector3(0, -0.7f, 0), p.transform.position);
		foot.transform.position = new Vector3(0, 1, 0);
		Host.Step();
		Assert.Equal(0, p.particleEmitter.maxSize);
	}

	[Fact]
	public void I_jsParticleFootLandevik_SplashesOnlyWhileLandevikWalksOrRunsInTheRiver()
	{
		GameObject riviere = Ground("RIVIERE", 0);
		GameObject cible = At("Landevik", 0, 0, 0), p = Emitter("P");
		Animation anim = cible.AddComponent<Animation>();
		anim.playAutomatically = false;
		anim.AddClip(new AnimationClip { length = 1, wrapMode = WrapMode.Loop }, "Walk");
		anim.AddClip(new AnimationClip { length = 1, wrapMode = WrapMode.Loop }, "Idle");
		jsParticleFootLandevik foot = Make<jsParticleFootLandevik>("Pied"); foot.cible = cible; foot.particle = p;
		// No splash while no clip plays. Walking in the river gives size 0.8, a raised foot gives
		// 0, and renaming the river to "Terrain" also gives 0.
		Host.Step();
		Assert.Equal(0, p.particleEmitter.maxSize);
		anim.Play("Walk");
		Host.Step();
		Assert.Equal(0.8f, p.particleEmitter.maxSize);
		foot.transform.position = new Vector3(0, 1, 0);
		Host.Step();
		Assert.Equal(0, p.particleEmitter.maxSize);
		foot.transform.position = Vector3.zero;
		riviere.name = "Terrain";
		Host.Step();
		Assert.Equal(0, p.particleEmitter.maxSize);
	}

	[Fact]
	public void I_jsHelicoZone1_RaisesDustBelowTheHelicopterUntilItFliesTooHigh()
	{
		Ground("Terrain", 0);
		GameObject helico = At("Helico", 3, 45, 3);
		jsHelicoZone1 dust = Emitter("Poussiere").AddComponent<jsHelicoZone1>(); dust.helico = helico;
		dust.particleEmitter.emit = false;
		Host.Step();
		Assert.True(dust.particleEmitter.emit);
		// The dust sits on the ground straight below the helicopter. Once the helicopter has
		// climbed to 50 the dust stops, and coming back down to 30 does not restart it.
		Assert.Equal(new Vector3(3, 0, 3), dust.transform.position);
		helico.transform.position = new Vector3(0, 50, 0);
		Host.Step();
		Assert.False(dust.particleEmitter.emit);
		helico.transform.position = new Vector3(0, 30, 0);
		Host.Step();
		Assert.False(dust.particleEmitter.emit);
	}

	[Fact]
	public void I_jsHelico22Zone1_GrowsTheDustOnlyWhenTheHelicopterIsLow()
	{
		Ground("Terrain", 0);
		GameObject helico = At("Helico", 3, 45, 3);
		jsHelico22Zone1 dust = Emitter("Poussiere").AddComponent<jsHelico22Zone1>(); dust.helico = helico;
		// At height 45 the dust has size 0; at 30 it grows to 15.
		Host.Step();
		Assert.Equal(0, dust.particleEmitter.maxSize);
		Assert.Equal(new Vector3(3, 0, 3), dust.transform.position);
		helico.transform.position = new Vector3(0, 30, 0);
		Host.Step();
		Assert.Equal(15, dust.particleEmitter.maxSize);
	}

	[Fact]
	public void I_trace_roue_LaysATrackUnderEachWheelEveryDelay()
	{
		Ground("Terrain", 0);
		trace_roue roues = Make<trace_roue>("Jeep");
		roues.roue_D = At("RoueD", 1, 0.5f, 0); roues.roue_G = At("RoueG", -1, 0.5f, 0);
		// The template sits at y -50, and each wheel is half a metre above the ground.
		roues.trace_de_roue = At("Trace", 0, -50, 0); roues.delay = 0.5f;
		// No track exists at 0.45. By 0.55 there is one per wheel, on the ground at y 0.1, and by
		// 1.05 there are four.
		Host.Run(0.45f);
		Assert.Equal(0, Traces());
		Host.Run(0.1f);
		GameObject[] traces = Host.Objects.Where(g => g.name == "Trace(Clone)").ToArray();
		Assert.Equal(new[] { new Vector3(1, 0.1f, 0), new Vector3(-1, 0.1f, 0) }, traces.Select(t => t.transform.position));
		Host.Run(0.5f);
		Assert.Equal(4, Traces());
	}

	// Trails and animation speeds

	[Fact]
	public void I_ScriptWorkingTrace_LeavesFootprintsOnTheGroundAndLaterRemovesTheOldest()
	{
		Ground("Terrain", 0);
		ScriptWorkingTrace pas = Make<ScriptWorkingTrace>("Landevik");
		pas.transform.position = new Vector3(4, 2, 4);
		pas.trace = At("Trace", 0, -50, 0);
		// The first footprint appears on the 200th step, on the ground straight below the walker,
		// at (4, 0, 4).
		for (int i = 0; i < 199; i++) Host.Step();
		Assert.Equal(0, Traces());
		Host.Step();
		Assert.Equal(new Vector3(4, 0, 4), GameObject.Find("Trace(Clone)").transform.position);
		// After 1200 more steps the count holds steady over 60 steps, because old prints are
		// removed as new ones appear.
		for (int i = 0; i < 1200; i++) Host.Step();
		int before = Traces();
		for (int i = 0; i < 60; i++) Host.Step();
		Assert.Equal(before, Traces());
	}

	[Fact]
	public void I_ScriptTrace_ShowsAndSettlesAMomentAfterItLands()
	{
		ScriptTrace marque = Make<ScriptTrace>("Marque");
		marque.gameObject.AddComponent<MeshRenderer>().enabled = false;
		marque.gameObject.AddComponent<Rigidbody>();
		marque.gameObject.AddComponent<SphereCollider>();
		// The mark stays hidden until it collides. It shows between 0.2 and 0.4 afterwards, and by
		// then it has lost its Rigidbody and collider.
		Host.Run(1);
		Assert.False(marque.renderer.enabled);
		marque.SendMessage("OnCollisionEnter");
		Host.Run(0.2f);
		Assert.False(marque.renderer.enabled);
		Host.Run(0.2f);
		Assert.True(marque.renderer.enabled);
		Assert.Null(marque.rigidbody);
		Assert.Null(marque.collider);
	}

	[Fact]
	public void I_ScriptRandomSpeedAnimations_GivesAllItsAnimationsOneRandomSpeed()
	{
		Animation troupeau = new GameObject("Troupeau").AddComponent<Animation>();
		troupeau.AddClip(new AnimationClip(), "Walk");
		troupeau.AddClip(new AnimationClip(), "Eat");
		ScriptRandomSpeedAnimations s = troupeau.gameObject.AddComponent<ScriptRandomSpeedAnimations>();
		Random.seed = 5;
		Host.Step();
		// Every state's speed is 0.95 plus myRand, and myRand falls between 0.001 and 0.1.
		Assert.All(troupeau.Cast<AnimationState>(), a => Assert.Equal(0.95f + s.myRand, a.speed));
		Assert.InRange(s.myRand, 0.001f, 0.1f);
	}

	// Sounds

	[Fact]
	public void I_Randomplay_PlaysOneOfItsSoundsAfterEachRandomWait()
	{
		Randomplay ambiance = Make<Randomplay>("Ambiance");
		ambiance.CB_NombreSon = 2;
		ambiance.Son = new[] { new AudioClip { name = "oiseau" }, new AudioClip { name = "insecte" } };
		ambiance.VolumeSon = new[] { 1f, 0.5f };
		Random.seed = 11;
		// Over 60 of running time, the test expects between 3 and 100 sounds, with both clips
		// heard.
		Host.Run(60);
		Assert.InRange(Host.Sounds.Count, 3, 100);
		Assert.Equal(new[] { "insecte", "oiseau" }, Host.Sounds.Distinct().OrderBy(s => s));
	}

	[Fact]
	public void I_Sound_AnimChasmosaure_CriesAndShakesItsCageAtTheEndAnimationTimes()
	{
		GameObject chasmo = new GameObject("Chasmosaure");
		chasmo.AddComponent<Animation>().AddClip(new AnimationClip { length = 13 }, "End");
		chasmo.animation.playAutomatically = false;
		chasmo.AddComponent<AudioSource>();
		Sound_AnimChasmosaure sons = chasmo.AddComponent<Sound_AnimChasmosaure>();
		sons.Cri = new AudioClip { name = "cri" }; sons.BruitDeCage = new AudioClip { name = "cage" };
		sons.BruitCageDetruite = new AudioClip { name = "detruite" }; sons.BruitCollisionCage = new AudioClip { name = "choc" };
		// Nothing plays while "End" is stopped, or during its first 1.1. By 12.1 into the clip,
		// these seven sounds have played in this order.
		Host.Run(3);
		Assert.Empty(Host.Sounds);
		chasmo.animation.Play("End");
		Host.Run(1.1f);
		Assert.Empty(Host.Sounds);
		Host.Run(11);
		Assert.Equal(new[] { "cri", "choc", "cri", "cage", "cage", "detruite", "detruite" }, Host.Sounds);
	}

	[Fact]
	public void I_Script_BaiesV_PlaysItsSoundOnceWhenTheAnimationStarts()
	{
		GameObject baies = new GameObject("Baies");
		baies.AddComponent<Animation>().AddClip(new AnimationClip { length = 2 }, "Cueillir");
		baies.animation.playAutomatically = false;
		AudioSource son = baies.AddComponent<AudioSource>();
		son.playOnAwake = false;
		son.clip = new AudioClip { name = "baies", length = 1 };
		baies.AddComponent<Script_BaiesV>();
		Host.Run(1);
		Assert.Empty(Host.Sounds);
		baies.animation.Play("Cueillir");
		Host.Step();
		Assert.Equal(new[] { "baies" }, Host.Sounds);
		// The clip has ended by now, and playing it again adds no sound, so the sound plays only
		// once.
		Host.Run(3);
		baies.animation.Play("Cueillir");
		Host.Run(1);
		Assert.Single(Host.Sounds);
	}
}
