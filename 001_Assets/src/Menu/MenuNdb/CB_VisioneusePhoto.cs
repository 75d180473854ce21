/*
 * Opens the photo viewer screen and holds the state shared with the left and right buttons: the
 * current photo number and its upper bound.
 */
using UnityEngine;

[System.Serializable]
public class CB_VisioneusePhoto : MonoBehaviour
{
	public static Texture2D CB_Photo;
	/// <summary>
	/// Runs from 1 to CB_MaxPhoto, and the arrow buttons wrap it at both ends.
	/// </summary>
	public static int CB_CompteurPhoto =1;
	public static int CB_MaxPhoto;

	public  void CB_Appel()
	{
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBCHAPITRES))].active = false;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBCREDITS))].active = false;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBJOUER))].active = false;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBVISIONEUSEPHOTO))].active = false;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBDROITE))].active = true;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBGAUCHE))].active = true;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.ePHOTO))].active = true;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBRETOUR))].active = true;
		// Disables the title script, then shows GUI_Photo with the resource named by the current
		// counter, so the viewer reopens on the last photo shown.
		GameObject.Find("Titre").GetComponent<Titre_script>().enabled=false;
		GameObject.Find("GUI_Photo").guiTexture.enabled=true;
		GameObject.Find("GUI_Photo").guiTexture.texture =((Texture)Resources.Load("" + CB_CompteurPhoto));
	}

	public  void Main()
	{
	}
}
