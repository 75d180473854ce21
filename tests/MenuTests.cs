// Group A: the main menu, through the scene the start builds.
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets the fresh scene and working folder that the Scene base sets up, so objects and
/// photo files from one test do not reach the next.
/// </summary>
public class MenuTests : Scene
{
	/// <summary>
	/// Holds the object MenuScene.Build returns; only tests that call Menu first may read it.
	/// </summary>
	GameObject menu;

	void Menu()
	{
		// The photo count is static and outlives a test, so it is zeroed before the build; A1 then
		// reads the count from the photo files alone.
		CB_VisioneusePhoto.CB_MaxPhoto = 0;
		menu = MenuScene.Build();
		// One frame runs the start logic before any test asserts on the scene.
		Host.Step();
	}

	void ClickButton(string name)
	{
		CB_Bouton b = GameObject.Find(name).GetComponent<CB_Bouton>();
		// Clicks 10 pixels inside the button's stored corner position, then steps once so the
		// click is handled.
		Host.Click(b.CB_PosXBouton + 10, b.CB_PosYBouton + 10);
		Host.Step();
	}

	/// <summary>
	/// An object counts as hidden when it cannot be found by name.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name) != null; }

	[Fact]
	public void A1_StartHidesSubMenusCountsPhotosPlaysIntroThenShowsButtonsAfter17s()
	{
		// Two photo files exist before the build, so the start reads a count of 2 and sets the
		// counter to 1.
		Photos("1", "2");
		Menu();
		Assert.False(Shown("GUI_BoutonRetour") || Shown("GUI_BoutonDroit") || Shown("GUI_Photo") || Shown("GUI_Credits") || Shown("GUI_Chargement"));
		Assert.Equal(2, CB_VisioneusePhoto.CB_MaxPhoto);
		Assert.Equal(1, CB_VisioneusePhoto.CB_CompteurPhoto);
		CB_StartMenu sm = menu.GetComponent<CB_StartMenu>();
		Assert.True(sm.CB_MovieLancementMenu.isPlaying);
		Assert.True(menu.guiTexture.enabled);
		// At 16.5 seconds the intro is still running, so the buttons stay disabled and none is
		// drawn.
		Host.Run(16.5f);
		Assert.False(GameObject.Find("GUI_BoutonJouer").GetComponent<CB_Bouton>().enabled);
		Assert.DoesNotContain(Host.Drawn, d => d.kind == "Button");
		// One more second brings the total to 17.5, past the 17 seconds after which the buttons
		// appear.
		Host.Run(1);
		Assert.All(sm.CB_Bouton, b => Assert.True(b.GetComponent<CB_Bouton>().enabled));
		Assert.True(GameObject.Find("Titre").GetComponent<Titre_script>().enabled);
		Assert.True(GameObject.Find("GUI_Logo").guiTexture.enabled);
		Assert.False(sm.CB_MovieLancementMenu.isPlaying);
		Assert.False(menu.guiTexture.enabled);
		Assert.True(Drew("jouer"));
	}

	[Fact]
	public void A2_A8_ClickOnAButtonReachesItsHandlerWithItsSoundOnlyAfterTheIntro()
	{
		Menu();
		ClickButton("GUI_BoutonOptions");
		Assert.DoesNotContain("Options", Host.Log);
		// At 17.1 seconds the intro is over, so clicks can reach handlers.
		Host.Run(17.1f);
		// A click at (5, 5) is outside the options button and must not reach its handler.
		Host.Click(5, 5);
		Host.Step();
		Assert.DoesNotContain("Options", Host.Log);
		ClickButton("GUI_BoutonOptions");
		Assert.Contains("Options", Host.Log);
		Assert.Contains("bip_clic", Host.Sounds);
	}

	[Fact]
	public void A3_PhotoViewerPagesAndWrapsAndMCapturesANewPhoto()
	{
		Photos("1", "2", "3");
		Menu();
		Host.Run(17.1f);
		ClickButton("GUI_BoutonVisioneusePhoto");
		GUITexture photo = GameObject.Find("GUI_Photo").guiTexture;
		Assert.True(photo.enabled);
		Assert.Equal("1", photo.texture.name);
		Assert.False(GameObject.Find("Titre").GetComponent<Titre_script>().enabled);
		Assert.False(Shown("GUI_BoutonJouer"));
		// Left from the first photo wraps to the last (3), and right from 3 wraps back to 1.
		ClickButton("GUI_BoutonGauche");
		Assert.Equal("3", photo.texture.name);
		ClickButton("GUI_BoutonDroit");
		Assert.Equal("1", photo.texture.name);
		ClickButton("GUI_BoutonDroit");
		Assert.Equal("2", photo.texture.name);

		// Pressing m saves the next number after 3 as 4.PNG and raises the count to 4.
		Tap("m");
		Assert.Equal(4, CB_VisioneusePhoto.CB_MaxPhoto);
		Assert.True(File.Exists(Path.Combine("Assets", "Resources", "4.PNG")));
		// Starting from photo 2, two steps right go through 3 to the new 4, so the capture joins
		// the cycle.
		ClickButton("GUI_BoutonDroit");
		ClickButton("GUI_BoutonDroit");
		Assert.Equal("4", photo.texture.name);
	}

	[Fact]
	public void A4_ExtraHidesTheMainButtonsAndShowsViewerAndBack()
	{
		Menu();
		Host.Run(17.1f);
		ClickButton("GUI_BoutonExtra");
		Assert.Empty(Host.Errors);
		Assert.False(Shown("GUI_BoutonJouer") || Shown("GUI_BoutonChapitres") || Shown("GUI_BoutonCredits") || Shown("GUI_BoutonExtra"));
		Assert.True(Shown("GUI_BoutonVisioneusePhoto") && Shown("GUI_BoutonRetour"));
	}

	[Fact]
	public void A5_BackRestoresTheMainButtonsHidesPhotoRestartsCreditsAndTitle()
	{
		Menu();
		Host.Run(17.1f);
		ClickButton("GUI_BoutonVisioneusePhoto");
		// The credits texture is fetched before Back so that the same object can be checked
		// afterwards.
		GUITexture credits = CB_StartMenu.CB_Menu[(int)CB_MENU.eCREDITS].guiTexture;
		ClickButton("GUI_BoutonRetour");
		Assert.True(Shown("GUI_BoutonJouer") && Shown("GUI_BoutonChapitres") && Shown("GUI_BoutonCredits") && Shown("GUI_BoutonVisioneusePhoto"));
		Assert.False(Shown("GUI_BoutonRetour") || Shown("GUI_BoutonDroit") || Shown("GUI_BoutonGauche") || Shown("GUI_Photo") || Shown("GUI_Credits"));
		Assert.False(CB_StartMenu.CB_Menu[(int)CB_MENU.ePHOTO].guiTexture.enabled);
		Assert.True(GameObject.Find("Titre").GetComponent<Titre_script>().enabled);
		// The credits position is checked only after one more frame.
		Host.Step();
		Assert.Equal(-4000, credits.pixelInset.y);
	}

	[Fact]
	public void A6_CreditsScrollFromMinus4000AndTitleDrawsOnlyWhileActive()
	{
		Menu();
		GUITexture credits = CB_StartMenu.CB_Menu[(int)CB_MENU.eCREDITS].guiTexture;
		Host.Step();
		// After one frame y sits just above -4000; one second later it must be exactly 120 higher.
		float y = credits.pixelInset.y;
		Host.Run(1);
		Assert.Equal(y + 120, credits.pixelInset.y);
		Assert.True(y > -4000 && y < -3990);

		Titre_script titre = GameObject.Find("Titre").GetComponent<Titre_script>();
		// Enabling the script alone draws nothing; the title is drawn only once CB_TitreActif is
		// set.
		titre.enabled = true;
		Host.Step();
		Assert.False(Drew("titre"));
		titre.CB_TitreActif = true;
		Host.Step();
		Assert.True(Drew("titre"));
	}

	[Fact]
	public void A7_PlayShowsTheShakingLoadingScreenAndLoadsTheLaboratory()
	{
		Menu();
		Host.Run(17.1f);
		ClickButton("GUI_BoutonJouer");
		Host.Step();
		Assert.Contains("./laboratoire.unity3d", Host.LevelRequests);
		Assert.True(Drew("chargement"));
		Assert.True(Drew("filtre"));
	}

	[Fact]
	public void A9_EscapeHeldGoesBackToTheMenu()
	{
		// Only the pause object exists here; no menu is built.
		Make<CB_Pause>("Pause");
		Host.Step();
		Assert.Empty(Host.LevelRequests);
		// The key is pressed without a release, so it stays held through the next frame.
		Input.Press("escape");
		Host.Step();
		Assert.Contains("scMenu", Host.LevelRequests);
	}

	[Fact]
	public void A10_HelicopterDustSitsOnTheGroundUnderItAndSizesFromHeight()
	{
		GameObject terrain = new GameObject("Terrain");
		// A flat collider with zero height stands in for the ground at y 0, under the helicopter
		// at x 3, z 4.
		terrain.AddComponent<BoxCollider>().size = new Vector3(1000, 0, 1000);
		GameObject helico = new GameObject("Helico");
		helico.transform.position = new Vector3(3, 50, 4);
		jsHelico dust = Make<jsHelico>("Poussiere");
		dust.gameObject.AddComponent<ParticleEmitter>();
		dust.helico = helico;
		Host.Step();
		Assert.Equal(new Vector3(3, 0, 4), dust.transform.position);
		// At height 50 the expected size is 10 - 5 = 5.
		Assert.Equal(1f / 50 * 500 - 5, dust.particleEmitter.maxSize);
		helico.transform.position = new Vector3(3, 10, 4);
		Host.Step();
		// Lowering the helicopter to height 10 changes the expected size to 20.
		Assert.Equal(20, dust.particleEmitter.maxSize);
	}
}
