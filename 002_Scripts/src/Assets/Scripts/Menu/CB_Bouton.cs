/*
 * Draws a menu button with a transparent background at a fixed pixel rectangle. A click plays the
 * click sound, then calls CB_Appel on a component of the same object.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class CB_Bouton : MonoBehaviour {
	public int CB_LargeurBouton;
    public int CB_HauteurBouton;
    public int CB_PosXBouton;
    public int CB_PosYBouton;
	public string CB_Lancer;
    public GUIContent CB_TexteBouton;
    public AudioClip CB_BipClic;
    public AudioClip CB_BipSurvole;
	
	public void OnGUI(){
		GUI.backgroundColor = Color.clear;
		if (GUI.Button(new Rect(CB_PosXBouton,CB_PosYBouton, CB_LargeurBouton, CB_HauteurBouton),CB_TexteBouton)) {
			AudioSource.PlayClipAtPoint(CB_BipClic, transform.position);
			// GetComponent takes the component's type name from CB_Lancer. CB_Appel is called with
			// no arguments.
			UnityRuntimeServices.Invoke(GetComponent(CB_Lancer), "CB_Appel", new object[0], typeof(MonoBehaviour));
		}
	}
}
