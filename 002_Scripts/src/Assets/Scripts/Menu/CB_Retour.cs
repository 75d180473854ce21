/*
 * Puts the start menu back to its top-level state by toggling entries of the shared static
 * CB_StartMenu.CB_Menu table, rewinding the credits scroll and re-enabling the title script.
 * CB_StartMenu.Start must have filled that table before CB_Appel runs.
 */
using UnityEngine;

[System.Serializable]
public class CB_Retour : MonoBehaviour
{
	public GameObject CB_GOBoutonCredit;
	public GameObject CB_photo;
	public GameObject CB_Titre;
	
	
	public CB_Retour() {
	}
	
	public void CB_Appel() {
		
		CB_photo.guiTexture.enabled = false;

		CB_StartMenu.CB_Menu[(int)CB_MENU.eBCHAPITRES].active = true;
		CB_StartMenu.CB_Menu[(int)CB_MENU.eBCREDITS].active = true;
		CB_StartMenu.CB_Menu[(int)CB_MENU.eBJOUER].active = true;
		CB_StartMenu.CB_Menu[(int)CB_MENU.eBVISIONEUSEPHOTO].active = true;
		CB_StartMenu.CB_Menu[(int)CB_MENU.eBCHAPITRE1].active = false;
		CB_StartMenu.CB_Menu[(int)CB_MENU.eBCHAPITRE2].active = false;
		CB_StartMenu.CB_Menu[(int)CB_MENU.eBCHAPITRE3].active = false;
		CB_StartMenu.CB_Menu[(int)CB_MENU.eBCHAPITRE4].active = false;
		CB_StartMenu.CB_Menu[(int)CB_MENU.eCREDITS].active = false;
		CB_StartMenu.CB_Menu[(int)CB_MENU.eBRETOUR].active = false;
		
		
		CB_StartMenu.CB_Menu[(int)CB_MENU.eBDROITE].active = false;
		CB_StartMenu.CB_Menu[(int)CB_MENU.eBGAUCHE].active = false;
		
		CB_StartMenu.CB_Menu[(int)CB_MENU.ePHOTO].active = false;
		
		// With Encours false, the next CREDIT.Update snaps the credits texture back to y = -4000
		// before it scrolls again.
		CB_GOBoutonCredit.GetComponent<CREDIT>().Encours = false;
		
		CB_Titre.GetComponent<Titre_script>().enabled = true;
		CB_Titre.GetComponent<Titre_script>().CB_TitreActif = false;
	
	}
	
	
	public void Main() {}
}
