/*
 * Draws myText1 as a label strip near the bottom of the screen, in the style from the Bulle_Style
 * on myGUIStyle. It disables itself at Start, so it draws only once enabled again.
 */
using UnityEngine;

public class Attacher_Bulle : MonoBehaviour {

	public GameObject myGUIStyle;
	public GameObject myTarget;
	public string myText1;
	
	public GameObject myCamera;

	private Vector3 myPosition;

	public float LocalX;
	public float LocalY;
	public float LocalZ;
	public string[] Chaine;

	void Start () 
	{
		this.enabled = false;
	}
	
	void Update () {
	
	}
	void OnGUI() {

		Rect aRect = new Rect(100, Screen.height - 130 + 20, (Screen.width - 200), 50);
		GUI.Label (aRect, myText1, myGUIStyle.GetComponent<Bulle_Style>().myGUIStyle);
	}
}
