/*
 * While Return is held, switches off this behaviour and the SetTexteEvent behaviour on the HUD
 * object.
 */
using UnityEngine;

[System.Serializable]
public class ActiverTexte : MonoBehaviour {
	public void Update () {
		if (Input.GetKey (KeyCode.Return)) {
			(GameObject.Find("HUD").GetComponent("ActiverTexte")as MonoBehaviour).enabled = false;
			(GameObject.Find("HUD").GetComponent("SetTexteEvent")as MonoBehaviour).enabled = false;
		}
	}
}
