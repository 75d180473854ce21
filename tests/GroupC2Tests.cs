// Group C, part 2 (C8-C14): mission events, wrist hologram, minimap, game over, binoculars, glyphs, debug moves.
using System.Linq;
using System.Reflection;
using Boo.Lang.Runtime;
using UnityEngine;
using Xunit;

public class GroupC2Tests : Scene
{
	GameObject player;

	/// <summary>
	/// xUnit builds a new instance for each test, so this constructor runs before every test; the
	/// static mode, hologram, game-over and nearest-checkpoint fields are reset first, because
	/// static state would otherwise carry over from the previous test.
	/// </summary>
	public GroupC2Tests()
	{
		CB_ModeVision.CB_ModeJumelleActive = CB_ModeVision.CB_ModeVisionActive = CB_ModeVision.CB_ModeShootActive = false;
		CB_HologrammeMenuNavigation.CB_HologrammeActif = CB_HologrammeMenuNavigation.CB_RequestQuit = false;
		CB_LandevikMort.CB_LandevikGameOver = false;
		CB_FindNearestCheckpoint.CB_NearestCheckpoint = null;
		player = Obj("Landevik", Vector3.zero);
		// The tag and the CapsuleCollider give player.collider a value, which every Host.Trigger
		// call below passes in.
		player.tag = "Player";
		player.AddComponent<CapsuleCollider>();
	}

	/// <summary>
	/// Creates a named object; any parent is set first and the point is then applied as a world
	/// position, not a local offset.
	/// </summary>
	static GameObject Obj(string name, Vector3 at, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent;
		g.transform.position = at;
		return g;
	}
	/// <summary>
	/// A MeshRenderer lets tests read renderer.enabled and the material of the shape.
	/// </summary>
	static Renderer Shape(string name, Vector3 at, Transform parent = null) { return Obj(name, at, parent).AddComponent<MeshRenderer>(); }
	static Texture2D Tex(string name) { return new Texture2D(8, 8) { name = name }; }
	/// <summary>
	/// The HUD object carries a Minimap2 next to CB_HUDGeneral, so tests can read the Minimap2
	/// objective through hud.GetComponent.
	/// </summary>
	static CB_HUDGeneral Hud() { GameObject h = Obj("HUD", Vector3.zero); h.AddComponent<Minimap2>(); return h.AddComponent<CB_HUDGeneral>(); }
	/// <summary>
	/// A camera tagged MainCamera, for the components that work from the main camera.
	/// </summary>
	static GameObject Eye(Vector3 at) { GameObject c = Obj("Main Camera", at); c.tag = "MainCamera"; c.AddComponent<Camera>(); return c; }
	/// <summary>
	/// Boxes are 2 units on each side, so each face lies 1 unit from the centre; C14 relies on
	/// this.
	/// </summary>
	static BoxCollider Box(string name, Vector3 at) { BoxCollider b = Obj(name, at).AddComponent<BoxCollider>(); b.size = new Vector3(2, 2, 2); return b; }
	/// <summary>
	/// Steps seconds × 60 frames and counts those in which `what` was drawn; with clicks, a click
	/// is sent before each step, so Frames(0.5f, true, "x") runs 30 clicked frames.
	/// </summary>
	static int Frames(float seconds, bool clicks, string what)
	{
		int n = 0;
		for (int i = 0; i < seconds * 60; i++) { if (clicks) Host.Click(1, 1); Host.Step(); if (Drew(what)) n++; }
		return n;
	}

	/// <summary>
	/// Builds a dialog event under parent: SetTexteEvent holds the line "&lt;name&gt; parle" and
	/// the box texture and starts enabled only when open is true; ActiverTexteEvent carries the
	/// objective name, the mission text and destroy = true.
	/// </summary>
	ActiverTexteEvent Event(Transform parent, string name, string objectif, string mission, bool open)
	{
		GameObject g = Obj(name, Vector3.zero, parent);
		SetTexteEvent s = g.AddComponent<SetTexteEvent>();
		s.Chaine = new[] { name + " parle" };
		s.BoiteDeDialogue = Tex("boite");
		s.enabled = open;
		ActiverTexteEvent e = g.AddComponent<ActiverTexteEvent>();
		e.Objectif = objectif; e.TextMission = mission; e.destroy = true;
		return e;
	}

	[Fact]
	public void C8_EventOpensItsDialogClosesTheOtherRepointsObjectiveAndReturnWritesTheMission()
	{
		CB_HUDGeneral hud = Hud();
		MiniMap map = Shape("Objectif", Vector3.zero).gameObject.AddComponent<MiniMap>();
		TextMesh mission = Obj("Text objectif", Vector3.zero).AddComponent<TextMesh>();
		Obj("Cage", Vector3.zero);
		CB_DeplacementHelico helico = Obj("Helico", Vector3.zero).AddComponent<CB_DeplacementHelico>();
		helico.nomCage = "Cage";
		GameObject nid = Obj("Nid1", new Vector3(50, 0, 50));
		Transform events = Obj("Event", Vector3.zero).transform;
		ActiverTexteEvent a = Event(events, "A", "Nid1", "Trouver le nid", false);
		ActiverTexteEvent b = Event(events, "B", "", "", true);
		// B starts open, so its line is drawn before any trigger.
		Host.Step();
		Assert.True(Drew("B parle"));
		// Entering A must open A's dialog, close B's and point the MiniMap, the Minimap2 and the
		// helicopter at Nid1.
		Host.Trigger(a.gameObject, "OnTriggerEnter", player.collider);
		Host.Step();
		Assert.True(Drew("A parle") && Drew("boite"));
		Assert.False(Drew("B parle"));
		Assert.Same(nid, map.cible);
		Assert.Same(nid, hud.GetComponent<Minimap2>().objectif);
		// The helicopter's centre field is non-public, so it is read through reflection.
		Assert.Same(nid, typeof(CB_DeplacementHelico).GetField("centre", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(helico));
		// Return closes A's dialog, writes its mission into the "Text objectif" TextMesh and, with
		// destroy set, removes A from the scene.
		Input.Press("return");
		Host.Step();
		Assert.Equal("Trouver le nid", mission.text);
		Assert.False(Drew("A parle"));
		Assert.Null(GameObject.Find("A"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void C8_EventWithoutObjectiveKeepsTheTargetStaysWhenNotAskedAndOpensOnlyOnce()
	{
		Hud();
		MiniMap map = Shape("Objectif", Vector3.zero).gameObject.AddComponent<MiniMap>();
		map.cible = player;
		Obj("Text objectif", Vector3.zero).AddComponent<TextMesh>().text = "avant";
		ActiverTexteEvent a = Event(Obj("Event", Vector3.zero).transform, "A", "", "", false);
		// With destroy off, A must survive being closed, and the empty objective and mission must
		// leave the marker on the player and the text "avant" unchanged.
		a.destroy = false;
		Host.Step();
		Host.Trigger(a.gameObject, "OnTriggerEnter", player.collider);
		Host.Step();
		Assert.True(Drew("A parle"));
		Tap("return");
		Assert.False(Drew("A parle"));
		Assert.NotNull(GameObject.Find("A"));
		Assert.Equal("avant", GameObject.Find("Text objectif").GetComponent<TextMesh>().text);
		Assert.Same(player, map.cible);
		// A second entry must not reopen the dialog: it opens only once.
		Host.Trigger(a.gameObject, "OnTriggerEnter", player.collider);
		Host.Step();
		Assert.False(Drew("A parle"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void C8_GunPickUpShowsItsFloatingTextRemovesTheGunAndHidesItOnLeaving()
	{
		Hud();
		GameObject g = Obj("Fusil", Vector3.zero);
		g.AddComponent<AfficherTexte>();
		ActiverFusilEvent f = g.AddComponent<ActiverFusilEvent>();
		// The object named "fusil_hypoderm_Chasmausaure" is the one the pick-up must remove from
		// the scene.
		Obj("fusil_hypoderm_Chasmausaure", Vector3.zero);
		Host.Step();
		Assert.False(Drew("Munitions Recuperees"));
		Host.Trigger(g, "OnTriggerEnter", player.collider);
		Host.Step();
		Assert.True(Drew("Munitions Recuperees"));
		Assert.Null(GameObject.Find("fusil_hypoderm_Chasmausaure"));
		// Leaving hides the floating text and leaves ActiverFusilEvent disabled.
		Host.Trigger(g, "OnTriggerExit", player.collider);
		Host.Step();
		Assert.False(Drew("Munitions Recuperees"));
		Assert.False(f.enabled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void C9_TabOpensTheHologramUpDownMoveBetweenTabsEachWithItsContentAndMaterial()
	{
		// The hologram rig: two tabs, a cursor at local y 5.5, one material per tab, a main
		// hologram, three tab objects, five lights, two markers and a 3D text, all hidden until
		// Tab.
		Transform bras = Obj("Bras", Vector3.zero).transform;
		CB_HologrammeMenuNavigation h = bras.gameObject.AddComponent<CB_HologrammeMenuNavigation>();
		h.CB_NombreOnglet = 2;
		h.CB_CurseurHologramme = Obj("Curseur", new Vector3(0, 5.5f, 0), bras);
		h.CB_RenduHologramme = new[] { new Material { name = "carte" }, new Material { name = "kafedall" } };
		Renderer principal = Shape("Principal", Vector3.zero, bras); principal.enabled = false;
		h.CB_HologrammePrincipal = principal.gameObject;
		h.CB_HologrammeOnglet = Enumerable.Range(0, 3).Select(i => { Renderer r = Shape("Onglet" + i, Vector3.zero, bras); r.enabled = false; return r.gameObject; }).ToArray();
		h.CB_LightHologramme = Enumerable.Range(0, 5).Select(i => { Light l = Obj("Lumiere" + i, Vector3.zero, bras).AddComponent<Light>(); l.enabled = false; return l.gameObject; }).ToArray();
		h.CB_Objectif = Shape("PointObjectif", Vector3.zero, bras).gameObject;
		h.CB_PosPerso = Shape("PointPerso", Vector3.zero, bras).gameObject;
		h.CB_Texte3D = Shape("Texte3D", Vector3.zero, bras).gameObject;
		// The ray is a child of the first tab and is driven by CB_Rayon; the CB_OngletHologramme
		// on that tab holds it.
		Renderer rayon = Shape("Rayon", Vector3.zero, h.CB_HologrammeOnglet[0].transform);
		rayon.enabled = false;
		rayon.gameObject.AddComponent<CB_Rayon>();
		h.CB_HologrammeOnglet[0].AddComponent<CB_OngletHologramme>().CB_Rayon = rayon.gameObject;
		Host.Step();
		Assert.False(h.CB_LightHologramme[0].light.enabled);
		Tap("tab");
		// Tab shows every piece at once, on tab 0: material "carte", both markers on, the 3D text
		// off.
		Assert.True(CB_HologrammeMenuNavigation.CB_HologrammeActif && principal.enabled && rayon.enabled);
		Assert.True(h.CB_HologrammeOnglet.All(o => o.renderer.enabled) && h.CB_LightHologramme.All(l => l.light.enabled));
		Assert.Equal("carte", principal.material.name);
		Assert.True(h.CB_Objectif.renderer.enabled && h.CB_PosPerso.renderer.enabled && !h.CB_Texte3D.renderer.enabled);
		float z = rayon.transform.localPosition.z;
		// Up moves to tab 1: the material turns to "kafedall", the markers hide, the 3D text
		// shows, the cursor drops one unit to 4.5 and the ray's local z changes.
		Tap("up");
		Assert.Equal("kafedall", principal.material.name);
		Assert.True(!h.CB_Objectif.renderer.enabled && h.CB_Texte3D.renderer.enabled);
		Assert.Equal(4.5f, h.CB_CurseurHologramme.transform.localPosition.y, 3);
		Assert.NotEqual(z, rayon.transform.localPosition.z);
		// With two tabs a second Up wraps back to tab 0 and the cursor to 5.5; Down from tab 0
		// wraps the other way to tab 1.
		Tap("up");
		Assert.Equal("carte", principal.material.name);
		Assert.Equal(5.5f, h.CB_CurseurHologramme.transform.localPosition.y, 3);
		Tap("down");
		Assert.Equal("kafedall", principal.material.name);
		// While vision mode is on, Tab must not close the hologram; once it is off, Tab hides
		// everything again.
		CB_ModeVision.CB_ModeVisionActive = true;
		Tap("tab");
		Assert.True(CB_HologrammeMenuNavigation.CB_HologrammeActif);
		CB_ModeVision.CB_ModeVisionActive = false;
		Tap("tab");
		Assert.False(CB_HologrammeMenuNavigation.CB_HologrammeActif || principal.enabled || rayon.enabled || h.CB_Texte3D.renderer.enabled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void C10_MinimapMarkerFollowsItsTargetAndHidesWithoutOne()
	{
		Transform carte = Obj("Carte", Vector3.zero).transform;
		// The marker sits under "Carte" with a 100 × 100 map size.
		MiniMap m = Shape("Objectif", Vector3.zero, carte).gameObject.AddComponent<MiniMap>();
		m.sizeMap = new Vector2(100, 100);
		GameObject trex = Obj("TREX", new Vector3(20, 0, -30));
		m.cible = trex;
		Host.Step();
		// The expected positions fit local x = 5 − x/10 and z = 5 − z/10 with y held at 0.1: (20,
		// −30) gives (3, 8) and (−10, 10) gives (6, 4).
		Assert.Equal(new Vector3(3, 0.1f, 8), m.transform.localPosition);
		Assert.True(m.renderer.enabled);
		trex.transform.position = new Vector3(-10, 0, 10);
		Host.Step();
		Assert.Equal(new Vector3(6, 0.1f, 4), m.transform.localPosition);
		// A second marker, flagged objectif and Perso, also turns with its target and grows in
		// scale.
		MiniMap perso = Shape("PosPerso", Vector3.zero, carte).gameObject.AddComponent<MiniMap>();
		perso.cible = trex; perso.objectif = perso.Perso = true;
		trex.transform.eulerAngles = new Vector3(0, 90, 0);
		Host.Run(0.5f);
		// After 0.5 s the expected x scale is 0.02 plus 29 steps of 0.08/60, about 0.0587; the y
		// angle copies the target's 90°.
		Assert.Equal(0.02f + 29 * 0.08f / 60, perso.transform.localScale.x, 4);
		Assert.Equal(90f, perso.transform.localEulerAngles.y, 2);
		// Without a target, the marker's renderer is turned off.
		m.cible = null;
		Host.Step();
		Assert.False(m.renderer.enabled);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Builds a checkpoint under parent, activated or not, with its own glyph object at the same
	/// spot.
	/// </summary>
	GameObject Checkpoint(Transform parent, Vector3 at, bool active)
	{
		GameObject c = Obj("Checkpoint", at, parent);
		CB_Checkpoint k = c.AddComponent<CB_Checkpoint>();
		k.CB_CheckpointActivate = active;
		k.CB_GlypheCheckpoint = Obj("GlypheCheckpoint", at);
		return c;
	}

	/// <summary>
	/// Gives the player CB_LandevikMort with a "gameover" texture shown for the given seconds, plus
	/// a "Checkpoints" holder whose first checkpoint is an activated one at (500, 0, 0).
	/// </summary>
	CB_LandevikMort Mortal(float seconds)
	{
		CB_LandevikMort m = player.AddComponent<CB_LandevikMort>();
		m.CB_TextureGameOver = Tex("gameover");
		m.CB_TimeAffichageTextureGameOver = seconds;
		Transform all = Obj("Checkpoints", Vector3.zero).transform;
		all.gameObject.AddComponent<CB_FindNearestCheckpoint>().CB_FirstCheckPoint = Checkpoint(all, new Vector3(500, 0, 0), true);
		return m;
	}

	[Fact]
	public void C11_ZeroLifeRespawnsShowsGameOverForItsTimeAtTheNearestActivatedCheckpoint()
	{
		Mortal(1);
		player.AddComponent<CharacterController>(); player.AddComponent<Animation>(); player.AddComponent<AudioSource>();
		Player_Controller pc = player.AddComponent<Player_Controller>();
		// The controller starts disabled, so the test can see game over turn it back on.
		pc.enabled = false;
		IsAlive life = player.AddComponent<IsAlive>();
		Obj("Respawn", new Vector3(0, 0, 90));
		Transform all = GameObject.Find("Checkpoints").transform;
		// The checkpoint at (0, 0, 95) is nearer but not activated, so the one at (0, 0, 100) is
		// the expected respawn point, ahead of the far first checkpoint at 500.
		GameObject near = Checkpoint(all, new Vector3(0, 0, 100), true);
		Checkpoint(all, new Vector3(0, 0, 95), false);
		Host.Step();
		Assert.Equal(5, life.vie);
		// vie is set by name through Boo's RuntimeServices on the component looked up by its
		// string name; at zero, the next frame must restore vie to 5, turn the controller on,
		// raise the game-over flag and draw the texture.
		RuntimeServices.SetProperty(player.GetComponent("IsAlive"), "vie", 0);
		Host.Step();
		Assert.Equal(5, life.vie);
		Assert.True(pc.enabled && CB_LandevikMort.CB_LandevikGameOver);
		Assert.True(Drew("gameover"));
		Host.Step();
		Assert.Same(near, CB_FindNearestCheckpoint.CB_NearestCheckpoint);
		Assert.Equal(near.transform.position, player.transform.position);
		// The display lasts 1 s, about 60 frames; counting over 72 frames, a result of 57 to 59
		// shows that it stopped on time, after which the flag is cleared.
		Assert.InRange(Frames(1.2f, false, "gameover"), 57, 59);
		Assert.False(CB_LandevikMort.CB_LandevikGameOver);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void C11_GameOverLastsItsTimeEvenWhenClicksMakeOnGUIRunTwiceAFrame()
	{
		// Half a second is 30 frames; a click each frame makes OnGUI run twice a frame, and the
		// range 29 to 31 shows that the display still lasts its time.
		Mortal(0.5f);
		Host.Step();
		CB_LandevikMort.CB_LandevikGameOver = true;
		Assert.InRange(Frames(1, true, "gameover"), 29, 31);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void C12_BinocularsGiveTheFactSheetAndDistanceAndASpottedNestLightsItsHaloAndRaisesItsGlyph()
	{
		Hud();
		// The camera at (0, 1, 0) faces +z, toward the Chasmosaure box at z 10 and the Nid box at
		// z 30.
		Eye(new Vector3(0, 1, 0)).AddComponent<CB_Jumelle>();
		BoxCollider chasmo = Box("Chasmosaure", new Vector3(0, 1, 10));
		GameObject nid = Box("Nid", new Vector3(0, 1, 30)).gameObject;
		CB_Nid n = nid.AddComponent<CB_Nid>();
		Renderer halo = Shape("Halo", nid.transform.position, nid.transform);
		CB_Halo h = halo.gameObject.AddComponent<CB_Halo>();
		h.enabled = false;
		n.CB_Glyphe = Shape("Glyphe", nid.transform.position, nid.transform).gameObject;
		Host.Step();
		Assert.False(Drew("Nom : Chasmosaure"));
		// Before the nest is spotted, its glyph is held 10000 units below it, at y 1 − 10000.
		Assert.Equal(1 - 10000f, n.CB_Glyphe.transform.position.y);
		CB_ModeVision.CB_ModeJumelleActive = true;
		Host.Step();
		Assert.True(Drew("Nom : Chasmosaure") && Drew("Regime : Herbivore"));
		// The drawn distance must parse as a float within 0.001 of √82, about 9.055.
		Assert.Contains(Host.Drawn, x => float.TryParse(x.what, out float d) && Mathf.Abs(d - Mathf.Sqrt(82)) < 0.001f);
		// Hiding the Chasmosaure lets the view reach the nest, which must enable the halo, lift
		// the glyph to y 3, remove CB_Nid and set the halo shader to "FX/Flare".
		chasmo.gameObject.active = false;
		Host.Run(0.05f);
		Assert.True(Drew("Nom : Nid de dinosaure"));
		Assert.False(Drew("Poid : 4.5 / 8 t"));
		Assert.True(h.enabled);
		Assert.Equal(3f, n.CB_Glyphe.transform.position.y);
		Assert.Null(nid.GetComponent<CB_Nid>());
		Assert.Equal("FX/Flare", halo.material.shader.name);
		// With the nest hidden and a Terrain box behind it, no nest sheet is drawn; leaving
		// binocular mode clears the halo's shader.
		nid.active = false; Box("Terrain", new Vector3(0, 1, 50)); Host.Step();
		Assert.False(Drew("Nom : Nid de dinosaure"));
		CB_ModeVision.CB_ModeJumelleActive = false;
		Host.Step();
		Assert.Null(halo.material.shader);
		Assert.False(Drew("Nom : Nid de dinosaure"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void C13_GlyphGrowsNearShrinksAwayVanishesWhenTouchedItsArrowFloatsFacingThePlayer()
	{
		GameObject g = Obj("Glyphe", new Vector3(0, 0, 20));
		CB_Glyphe gl = g.AddComponent<CB_Glyphe>();
		// The glyph appears within 10 units, turns itself off on trigger entry and plays "ding", a
		// clip 1 s long.
		gl.CB_DistanceApparition = 10; gl.CB_DesactiveOnTriggerEnter = true; gl.CB_Son = new AudioClip { name = "ding", length = 1 };
		GameObject fleche = Obj("Fleche", new Vector3(5, 1, 20), g.transform);
		fleche.AddComponent<CB_FlecheGlyphe>();
		fleche.AddComponent<CB_Flottement>().CB_VitesseFlottement = 0.01f;
		// A checkpoint that holds this glyph starts inactive and must switch on once the glyph is
		// gone.
		CB_Checkpoint k = Checkpoint(null, Vector3.zero, false).GetComponent<CB_Checkpoint>();
		k.CB_GlypheCheckpoint = g;
		Host.Run(0.5f);
		// At 20 units, past the distance of 10, the scale stays 0.
		Assert.Equal(0f, g.transform.localScale.x);
		player.transform.position = new Vector3(0, 0, 15);
		Host.Run(0.5f);
		// From 15 units (5 away) the scale grows 0.6 per second, so 0.5 s gives 0.3; moving away
		// shrinks it at the same rate, 0.3 − 0.06 = 0.24 after 0.1 s, and 2 s near caps it at 1.
		Assert.Equal(0.3f, g.transform.localScale.x, 3);
		player.transform.position = Vector3.zero;
		Host.Run(0.1f);
		Assert.Equal(0.24f, g.transform.localScale.x, 3);
		player.transform.position = new Vector3(0, 0, 15);
		Host.Run(2);
		Assert.InRange(g.transform.localScale.x, 0.999f, 1.01f);
		// The arrow floats about its local y of 1 and turns to face the player on the flat, within
		// 0.1°.
		float y = fleche.transform.localPosition.y;
		Host.Step();
		Assert.InRange(fleche.transform.localPosition.y, 0.89f, 1.11f);
		Assert.NotEqual(y, fleche.transform.localPosition.y);
		Vector3 vers = (player.transform.position - fleche.transform.position); vers.y = 0;
		Assert.True(Vector3.Angle(fleche.transform.forward, vers) < 0.1f);
		// After the touch, the scale falls to about 0.7 in 0.5 s and the checkpoint stays off; by
		// 2 s the glyph is destroyed and the checkpoint is on.
		Host.Trigger(g, "OnTriggerEnter", player.collider);
		Host.Run(0.5f);
		Assert.Contains("ding", Host.Sounds);
		Assert.InRange(g.transform.localScale.x, 0.65f, 0.75f);
		Assert.False(k.CB_CheckpointActivate);
		Host.Run(1.5f);
		Assert.Null(GameObject.Find("Glyphe"));
		Assert.True(k.CB_CheckpointActivate);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void C14_TTeleportsToThePointUnderThePointerOnlyWhenItIsOnAndNMovesToRespawn()
	{
		CB_HUDGeneral hud = Hud();
		// Camera at (0, 1, −10) facing +z, pointer at the screen centre: the ray hits the near
		// face of the Sol box at z 10 − 1 = 9, so T must put the player at (0, 1, 9).
		Eye(new Vector3(0, 1, -10)).AddComponent<CB_Teleportation>();
		Box("Sol", new Vector3(0, 1, 10));
		player.AddComponent<debug>();
		Obj("Respawn", new Vector3(7, 0, 7));
		Input.MoveMouse(Screen.width / 2f, Screen.height / 2f);
		Host.Step();
		// With the HUD pointer off, T leaves the player where it is; N moves it to the Respawn
		// object at (7, 0, 7).
		Tap("t");
		Assert.Equal(Vector3.zero, player.transform.position);
		hud.CB_PointeurActif = true;
		Tap("t");
		Assert.Equal(new Vector3(0, 1, 9), player.transform.position);
		Tap("n");
		Assert.Equal(new Vector3(7, 0, 7), player.transform.position);
		Assert.Empty(Host.Errors);
	}
}
