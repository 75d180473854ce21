using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class Cam_liane : MonoBehaviour {
	public object on = null;
	public Vector3 posOrigine;
	
	
	/**
	 * Avant le premier tour d'update
	 */
	public void Start() {
		on = false;
		posOrigine = transform.position;
	}


	
	/**
	 * A chaque tour d'update
	 */
	public void Update() {
		// on is an object, so it is compared through the runtime. This only ever enables the
		// SplineInterpolator.
		if (RuntimeServices.EqualityOperator(on, true)) { //si on est actif
			RuntimeServices.SetProperty(transform.GetComponent("SplineInterpolator"), "enabled", true); //activer le SplineInterpolator
		}
	}	
}
