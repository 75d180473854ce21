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

		CB_StartMenu.CB_Menu[0].active = true;
		CB_StartMenu.CB_Menu[1].active = true;
		CB_StartMenu.CB_Menu[2].active = true;
		CB_StartMenu.CB_Menu[11].active = true;
		CB_StartMenu.CB_Menu[4].active = false;
		CB_StartMenu.CB_Menu[5].active = false;
		CB_StartMenu.CB_Menu[6].active = false;
		CB_StartMenu.CB_Menu[7].active = false;
		CB_StartMenu.CB_Menu[8].active = false;
		CB_StartMenu.CB_Menu[9].active = false;
		
		
		CB_StartMenu.CB_Menu[12].active = false;
		CB_StartMenu.CB_Menu[13].active = false;
		
		CB_StartMenu.CB_Menu[14].active = false;
		
		CB_GOBoutonCredit.GetComponent<CREDIT>().Encours = false;
		
		CB_Titre.GetComponent<Titre_script>().enabled = true;
		CB_Titre.GetComponent<Titre_script>().CB_TitreActif = false;
	
	}
	
	
	public void Main() {}
}
