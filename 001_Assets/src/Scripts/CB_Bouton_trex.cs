/*
 * Draws a transparent on-screen button at the configured position and size. Clicking it sets
 * _CliqueBouton on the Phase_Finale object's component of the same name.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class CB_Bouton_trex : MonoBehaviour {
	public int CB_LargeurBouton;
    public int CB_HauteurBouton;
    public int CB_PosXBouton;
    public int CB_PosYBouton;
	public string CB_Lancer;
    public GUIContent CB_TexteBouton;
    public AudioClip CB_BipClic;
    public AudioClip CB_BipSurvole;
	
	public void OnGUI(){
		// A clear background leaves only the GUIContent visible.
		GUI.backgroundColor = Color.clear;
		if (GUI.Button(new Rect(CB_PosXBouton,CB_PosYBouton, CB_LargeurBouton, CB_HauteurBouton),CB_TexteBouton)) {
			RuntimeServices.SetProperty(GameObject.Find("Phase_Finale").GetComponent("Phase_Finale"), "_CliqueBouton", true);
		}
	}
}
