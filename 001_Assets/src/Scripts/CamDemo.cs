using UnityEngine;
using System.Runtime;
using System;

[Serializable]
public class CamDemo : MonoBehaviour {
	public bool on;
	
	/**
	 * Avant le premier tour d'update
	 */
	public void Start() {
		on = false;
	}

	public void Update() {
		if (!on) {  //Attend d'etre en DemoMode pour activer la cam de demo
			// Deactivating stops this Update, so reactivation must come from outside, as Attaque
			// does.
			transform.active = false;
		}
		else {
			transform.active = true;
		}		
	}
}
