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
		this.CB_Bouton = new GameObject[CB_NombreBouton];
	}
	
	public void Start()
	{
Screen.fullScreen = true;
		CB_Menu = new GameObject[100];
		CB_Menu[0] = GameObject.Find("GUI_BoutonChapitres");
		CB_Menu[1] = GameObject.Find("GUI_BoutonCredits");
		CB_Menu[2] = GameObject.Find("GUI_BoutonJouer");
		CB_Menu[3] = GameObject.Find("GUI_BoutonOptions");
		
		
		CB_Menu[4] = GameObject.Find("GUI_BoutonChapitres1");
		CB_Menu[5] = GameObject.Find("GUI_BoutonChapitres2");
		CB_Menu[6] = GameObject.Find("GUI_BoutonChapitres3");
		CB_Menu[7] = GameObject.Find("GUI_BoutonChapitres4");
		
		CB_Menu[9] = GameObject.Find("GUI_BoutonRetour");
		CB_Menu[10] = GameObject.Find("GUI_BoutonExtra");
		
		CB_Menu[8] = GameObject.Find("GUI_Credits");
		CB_Menu[11] = GameObject.Find("GUI_BoutonVisioneusePhoto");
		
		CB_Menu[12] = GameObject.Find("GUI_BoutonDroit");
		CB_Menu[13] = GameObject.Find("GUI_BoutonGauche");
		
		CB_Menu[14] = GameObject.Find("GUI_Photo");

		CB_Menu[4].active = false;
		CB_Menu[5].active = false;
		CB_Menu[6].active = false;
		CB_Menu[7].active = false;
		CB_Menu[8].active = false;
		CB_Menu[9].active = false;
		CB_Menu[11].active = true;
		CB_Menu[12].active = false;
		CB_Menu[13].active = false;
		CB_Menu[14].active = false;
		
		GameObject.Find("GUI_Chargement").active = false;
		
		// on calcul combien il y a de photo en cochonnerie
		if(CB_VisioneusePhoto.CB_MaxPhoto == 0)
		{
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
