// The host's part for the main menu scene (scMenu): its objects as the scene held them. The art is
// missing, so every texture and the intro movie are blank placeholders that carry only a name.
using UnityEngine;

public static class MenuScene
{
	public const int ButtonX = 412, ButtonWidth = 200, ButtonHeight = 50;

	static Texture2D Blank(string name) { return new Texture2D(0, 0) { name = name }; }

	/// <summary>A GUI object that shows a texture (the buttons, drawn by their CB_Bouton, have none).</summary>
	static GameObject Gui(string name, string texture, float y)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(0, 0, 1);
		g.transform.localScale = Vector3.zero;
		GUITexture t = g.AddComponent<GUITexture>();
		t.texture = Blank(texture);
		t.pixelInset = new Rect(ButtonX, Screen.height - y - ButtonHeight, ButtonWidth, ButtonHeight);
		return g;
	}

	/// <summary>A menu button: its handler and its CB_Bouton, which draws it once the intro has ended.</summary>
	static GameObject Button<T>(string name, string texture, float y) where T : MonoBehaviour
	{
		GameObject g = new GameObject(name);
		g.AddComponent<T>();
		CB_Bouton b = g.AddComponent<CB_Bouton>();
		b.CB_PosXBouton = ButtonX; b.CB_PosYBouton = (int)y;
		b.CB_LargeurBouton = ButtonWidth; b.CB_HauteurBouton = ButtonHeight;
		b.CB_Lancer = typeof(T).Name;
		b.CB_TexteBouton = new GUIContent(texture);
		b.CB_BipClic = new AudioClip { name = "bip_clic", length = 0.2f };
		b.enabled = false;
		return g;
	}

	/// <summary>Builds the menu scene in a new, loading scene; returns the object holding CB_StartMenu.</summary>
	public static GameObject Build()
	{
		Host.NewScene();
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();

		GameObject titre = new GameObject("Titre");
		Titre_script ts = titre.AddComponent<Titre_script>();
		ts.aTexture = Blank("titre");
		ts.enabled = false;
		GameObject logo = Gui("GUI_Logo", "logo", 20);
		logo.guiTexture.enabled = false;

		GameObject jouer = Button<CB_Jouer>("GUI_BoutonJouer", "jouer", 300);
		CB_Jouer cj = jouer.GetComponent<CB_Jouer>();
		cj.CB_TxtChargement = Blank("chargement");
		cj.CB_Filtre = Blank("filtre");
		new GameObject("GUI_BoutonChapitres");
		GameObject options = Button<CB_Options>("GUI_BoutonOptions", "options", 420);
		GameObject extra = Button<CB_Extra>("GUI_BoutonExtra", "extra", 480);
		GameObject visio = Button<CB_VisioneusePhoto>("GUI_BoutonVisioneusePhoto", "visioneuse", 540);
		GameObject credits = new GameObject("GUI_BoutonCredits");
		credits.AddComponent<CREDIT>().CB_Titre = titre;
		for (int i = 1; i <= 4; i++) new GameObject("GUI_BoutonChapitres" + i);
		GameObject retour = Button<CB_Retour>("GUI_BoutonRetour", "retour", 660);
		GameObject droit = Button<CB_Droite>("GUI_BoutonDroit", "droite", 600);
		droit.GetComponent<CB_Bouton>().CB_PosXBouton = 724;
		GameObject gauche = Button<CB_Gauche>("GUI_BoutonGauche", "gauche", 600);
		gauche.GetComponent<CB_Bouton>().CB_PosXBouton = 100;
		GameObject photo = Gui("GUI_Photo", "photo", 100);
		photo.guiTexture.pixelInset = new Rect(212, 218, 600, 450);
		photo.guiTexture.enabled = false;
		GameObject creditsTexte = Gui("GUI_Credits", "credits_texte", 0);
		Gui("GUI_Chargement", "chargement", 0);

		CB_Retour cr = retour.GetComponent<CB_Retour>();
		cr.CB_GOBoutonCredit = credits; cr.CB_photo = photo; cr.CB_Titre = titre;

		GameObject menu = new GameObject("Menu");
		menu.transform.position = new Vector3(0.5f, 0.5f, 0);
		GUITexture fond = menu.AddComponent<GUITexture>();
		fond.enabled = false;
		CB_StartMenu sm = menu.AddComponent<CB_StartMenu>();
		sm.CB_MovieLancementMenu = new MovieTexture { name = "intro" };
		sm.CB_Bouton = new GameObject[] { jouer, options, extra, visio, retour, droit, gauche };
		sm.CB_NombreBouton = sm.CB_Bouton.Length;
		sm.CB_TextureLogo = logo;
		sm.CB_TextureTitre = titre;
		return menu;
	}
}
