/*
 * Runs the start screen. Start looks up each menu object by name into the static CB_Menu table
 * indexed by CB_MENU, sets which entries begin visible, and counts the numbered photo resources.
 * Update plays the launch movie full screen; 17 seconds after Start it enables the button scripts,
 * title and logo and stops the movie.
 */
using UnityEngine;

[System.Serializable]
public class CB_StartMenu : MonoBehaviour
{
	public MovieTexture CB_MovieLancementMenu;
	public int CB_NombreBouton;
	public GameObject[] CB_Bouton;
	public static GameObject[] CB_Menu;
	public GameObject CB_TextureLogo;
	public GameObject CB_TextureTitre;
	
	private float time;
	
	public CB_StartMenu() {
		// CB_NombreBouton is still 0 when the constructor runs, so this array is empty until Unity
		// deserializes the inspector values.
		this.CB_Bouton = new GameObject[CB_NombreBouton];
	}
	
	public void Start()
	{
Screen.fullScreen = true;
		// Static, so scripts without a reference can toggle entries. A name missing from the scene
		// leaves its slot null, and the .active lines below then throw.
		CB_Menu = new GameObject[100];
		CB_Menu[(int)CB_MENU.eBCHAPITRES] = GameObject.Find("GUI_BoutonChapitres");
		CB_Menu[(int)CB_MENU.eBCREDITS] = GameObject.Find("GUI_BoutonCredits");
		CB_Menu[(int)CB_MENU.eBJOUER] = GameObject.Find("GUI_BoutonJouer");
		CB_Menu[(int)CB_MENU.eBOPTIONS] = GameObject.Find("GUI_BoutonOptions");
		
		
		CB_Menu[(int)CB_MENU.eBCHAPITRE1] = GameObject.Find("GUI_BoutonChapitres1");
		CB_Menu[(int)CB_MENU.eBCHAPITRE2] = GameObject.Find("GUI_BoutonChapitres2");
		CB_Menu[(int)CB_MENU.eBCHAPITRE3] = GameObject.Find("GUI_BoutonChapitres3");
		CB_Menu[(int)CB_MENU.eBCHAPITRE4] = GameObject.Find("GUI_BoutonChapitres4");
		
		CB_Menu[(int)CB_MENU.eBRETOUR] = GameObject.Find("GUI_BoutonRetour");
		CB_Menu[(int)CB_MENU.eBEXTRA] = GameObject.Find("GUI_BoutonExtra");
		
		CB_Menu[(int)CB_MENU.eCREDITS] = GameObject.Find("GUI_Credits");
		CB_Menu[(int)CB_MENU.eBVISIONEUSEPHOTO] = GameObject.Find("GUI_BoutonVisioneusePhoto");
		
		CB_Menu[(int)CB_MENU.eBDROITE] = GameObject.Find("GUI_BoutonDroit");
		CB_Menu[(int)CB_MENU.eBGAUCHE] = GameObject.Find("GUI_BoutonGauche");
		
		CB_Menu[(int)CB_MENU.ePHOTO] = GameObject.Find("GUI_Photo");

		CB_Menu[(int)CB_MENU.eBCHAPITRE1].active = false;
		CB_Menu[(int)CB_MENU.eBCHAPITRE2].active = false;
		CB_Menu[(int)CB_MENU.eBCHAPITRE3].active = false;
		CB_Menu[(int)CB_MENU.eBCHAPITRE4].active = false;
		CB_Menu[(int)CB_MENU.eCREDITS].active = false;
		CB_Menu[(int)CB_MENU.eBRETOUR].active = false;
		CB_Menu[(int)CB_MENU.eBVISIONEUSEPHOTO].active = true;
		CB_Menu[(int)CB_MENU.eBDROITE].active = false;
		CB_Menu[(int)CB_MENU.eBGAUCHE].active = false;
		CB_Menu[(int)CB_MENU.ePHOTO].active = false;
		
		GameObject.Find("GUI_Chargement").active = false;
		
		// on calcul combien il y a de photo en cochonnerie
		if(CB_VisioneusePhoto.CB_MaxPhoto == 0)
		{
			// Counts consecutive resources named by the counter. Starting at 1 with 1, 2 and 3
			// present, loading 4 fails and CB_MaxPhoto ends at 3. The static count is only redone
			// while it is still 0.
			while(Resources.Load(CB_VisioneusePhoto.CB_CompteurPhoto.ToString()) != null)
			{
				CB_VisioneusePhoto.CB_CompteurPhoto++;
				CB_VisioneusePhoto.CB_MaxPhoto++;
			}
		}
		CB_VisioneusePhoto.CB_CompteurPhoto = 1;
		
		time = 0;
		this.guiTexture.texture = CB_MovieLancementMenu;
	
		time = Time.time;
	}
	
	public void Update()
	{
		//Mode récupération des photo vous n'êtes pas pres
		if (Input.GetKeyUp("m"))
		{
			// Increments first so the capture continues the numbering: with 3 photos counted it
			// writes 4.PNG.
			CB_VisioneusePhoto.CB_MaxPhoto += 1;
			Application.CaptureScreenshot("Assets/Resources/" + CB_VisioneusePhoto.CB_MaxPhoto + ".PNG");
		}
		
		if (this.guiTexture.texture == CB_MovieLancementMenu)
		{
			guiTexture.texture = CB_MovieLancementMenu;
			this.transform.localScale = new Vector3(1, 1, 1);
			this.transform.position = new Vector3(0.5f, 0.5f, 0);
			this.guiTexture.pixelInset = new Rect(0, 0, 0, 0);
        		CB_MovieLancementMenu.Play();
		}
		
		
		// Si la vidéo est chargée, afficher le Fond CB_MovieLancementMenu.
		if (CB_MovieLancementMenu.isReadyToPlay)
			guiTexture.enabled = true;
		
		// time holds Time.time from Start, so this block runs every frame once 17 seconds have
		// passed. CB_Bouton needs at least CB_NombreBouton entries.
		if ((Time.time - time) > 17)
		{
			for (int i = 0; i < CB_NombreBouton; i = i + 1)
	        {
	        	((Behaviour)CB_Bouton[i].GetComponent("CB_Bouton")).enabled = true;
	        }
			CB_TextureTitre.GetComponent<Titre_script>().enabled = true;
			CB_TextureLogo.GetComponent<GUITexture>().enabled = true;
			CB_MovieLancementMenu.Stop();
			this.guiTexture.enabled = false;
		}
	
	}
	public void Main() {}
}
