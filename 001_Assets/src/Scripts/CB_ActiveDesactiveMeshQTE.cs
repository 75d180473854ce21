using UnityEngine;

[System.Serializable]
public class CB_ActiveDesactiveMeshQTE : MonoBehaviour {
	public bool CB_Active = false;					// rendre visible que pendant sequence quand inactif sinon inverse

	public void Update() {
		var actif = true;

		if (CB_Active == false) {
			if (CB_QTEChasmosaure.CB_QTE_Start == actif) {
				renderer.enabled = true;
			} else if (CB_QTEChasmosaure.CB_QTE_Start == false) {
				renderer.enabled = false;
			}
		} else {
			if (CB_Active == actif) {
				if (CB_QTEChasmosaure.CB_QTE_Start == actif) {
					renderer.enabled = false;
				} else if (CB_QTEChasmosaure.CB_QTE_Start == false) {
					renderer.enabled = true;
				}
			}
		}
	}
}
