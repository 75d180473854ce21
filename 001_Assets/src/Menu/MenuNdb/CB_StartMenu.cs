using UnityEngine;

[System.Serializable]
public class CB_StartMenu : MonoBehaviour
{
	public static GameObject[] CB_Menu;

	public virtual void Start()
	{
		Screen.fullScreen=true;
		CB_Menu = new GameObject[100];
		
		CB_Menu[((int)(CB_MENU.eBCHAPITRES))] = GameObject.Find("GUI_BoutonChapitres");
		CB_Menu[((int)(CB_MENU.eBCREDITS))] = GameObject.Find("GUI_BoutonCredits");
		CB_Menu[((int)(CB_MENU.eBJOUER))] = GameObject.Find("GUI_BoutonJouer");
		CB_Menu[((int)(CB_MENU.eBOPTIONS))] = GameObject.Find("GUI_BoutonOptions");
		CB_Menu[((int)(CB_MENU.eBCHAPITRE1))] = GameObject.Find("GUI_BoutonChapitres1");
		CB_Menu[((int)(CB_MENU.eBCHAPITRE2))] = GameObject.Find("GUI_BoutonChapitres2");
		CB_Menu[((int)(CB_MENU.eBCHAPITRE3))] = GameObject.Find("GUI_BoutonChapitres3");
		CB_Menu[((int)(CB_MENU.eBCHAPITRE4))] = GameObject.Find("GUI_BoutonChapitres4");
		CB_Menu[((int)(CB_MENU.eBRETOUR))] = GameObject.Find("GUI_BoutonRetour");
		CB_Menu[((int)(CB_MENU.eCREDITS))] = GameObject.Find("GUI_Credits");
		CB_Menu[((int)(CB_MENU.eBVISIONEUSEPHOTO))] = GameObject.Find("GUI_BoutonVisioneusePhoto");
		CB_Menu[((int)(CB_MENU.eBDROITE))] = GameObject.Find("GUI_BoutonDroit");
		CB_Menu[((int)(CB_MENU.eBGAUCHE))] = GameObject.Find("GUI_BoutonGauche");
		CB_Menu[((int)(CB_MENU.ePHOTO))] = GameObject.Find("GUI_Photo");
		
		CB_Menu[((int)(CB_MENU.eBCHAPITRE1))].active = false;
		CB_Menu[((int)(CB_MENU.eBCHAPITRE2))].active = false;
		CB_Menu[((int)(CB_MENU.eBCHAPITRE3))].active = false;
		CB_Menu[((int)(CB_MENU.eBCHAPITRE4))].active = false;
		CB_Menu[((int)(CB_MENU.eCREDITS))].active = false;
		CB_Menu[((int)(CB_MENU.eBRETOUR))].active = false;
		CB_Menu[((int)(CB_MENU.eBVISIONEUSEPHOTO))].active = true;
		CB_Menu[((int)(CB_MENU.eBDROITE))].active = false;
		CB_Menu[((int)(CB_MENU.eBGAUCHE))].active = false;
		CB_Menu[((int)(CB_MENU.ePHOTO))].active = false;
		
		GameObject.Find("GUI_Chargement").active=false;
		if (CB_VisioneusePhoto.CB_MaxPhoto == 0)
		{
			for (; Resources.Load("" + CB_VisioneusePhoto.CB_CompteurPhoto)!=null; CB_VisioneusePhoto.CB_MaxPhoto += 1)
			{
				CB_VisioneusePhoto.CB_CompteurPhoto += 1;
			}
		}
		CB_VisioneusePhoto.CB_CompteurPhoto = 1;
	}

	public virtual void Update()
	{
		if (Input.GetKeyUp("m"))
		{
			CB_VisioneusePhoto.CB_MaxPhoto++;
			Application.CaptureScreenshot("Assets/Resources/"+CB_VisioneusePhoto.CB_MaxPhoto+".PNG");
		}
	}

	public  void Main()
	{
	}
}
