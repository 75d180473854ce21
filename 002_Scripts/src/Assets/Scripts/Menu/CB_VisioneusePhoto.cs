using UnityEngine;

[System.Serializable]
public class CB_VisioneusePhoto : MonoBehaviour
{
	public static Texture2D CB_Photo;
	public static int CB_CompteurPhoto=1;
	public static int CB_MaxPhoto=0;
	
	public CB_VisioneusePhoto() {
	}
	
	
	public void CB_Appel() {

		CB_StartMenu.CB_Menu[0].active = false;
		CB_StartMenu.CB_Menu[1].active = false;
		CB_StartMenu.CB_Menu[2].active = false;
		CB_StartMenu.CB_Menu[11].active = false;
		CB_StartMenu.CB_Menu[12].active = true;
		CB_StartMenu.CB_Menu[13].active = true;
		CB_StartMenu.CB_Menu[14].active = true;
		CB_StartMenu.CB_Menu[9].active = true;

		GameObject.Find("Titre").GetComponent<Titre_script>().enabled = false;
		
		
		GameObject.Find("GUI_Photo").guiTexture.enabled = true;
		GameObject.Find("GUI_Photo").guiTexture.texture = (Texture)Resources.Load(CB_CompteurPhoto.ToString());


	
	}
	
	public void Main() {}
}
