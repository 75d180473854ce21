/*
 * Each frame, follows the static CB_QTEChasmosaure.CB_QTE_Start flag. With CB_Active false, the
 * renderer shows only during the QTE; with CB_Active true, it shows only outside it.
 */
using UnityEngine;

[System.Serializable]
public class CB_ActiveDesactiveMeshQTE : MonoBehaviour {
	public bool CB_Active = false;					// rendre visible que pendant sequence quand inactif sinon inverse

	public void Update() {
		if (CB_Active == false) {
			if (CB_QTEChasmosaure.CB_QTE_Start == true) {
				renderer.enabled = true;
			} else if (CB_QTEChasmosaure.CB_QTE_Start == false) {
				renderer.enabled = false;
			}
		} else {
			if (CB_Active == true) {
				if (CB_QTEChasmosaure.CB_QTE_Start == true) {
					renderer.enabled = false;
				} else if (CB_QTEChasmosaure.CB_QTE_Start == false) {
					renderer.enabled = true;
				}
			}
		}
	}
}
