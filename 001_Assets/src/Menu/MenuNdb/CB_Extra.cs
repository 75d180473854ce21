/*
 * Switches the start menu to its extras screen by hiding the chapters, credits, play and extra
 * buttons and showing the photo viewer and back buttons.
 */
using UnityEngine;

[System.Serializable]
public class CB_Extra : MonoBehaviour
{
	public  void CB_Appel()
	{
		Debug.Log("Extra");
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBCHAPITRES))].active = false;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBCREDITS))].active = false;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBJOUER))].active = false;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBEXTRA))].active = false;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBVISIONEUSEPHOTO))].active = true;
		CB_StartMenu.CB_Menu[((int)(CB_MENU.eBRETOUR))].active = true;
	}

	public  void Main()
	{
	}

	public CB_Extra()
	{
	}

}
