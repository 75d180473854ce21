/*
 * Each frame calls this object's CB_RandomMove Update by reflection.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class f : MonoBehaviour {

	public void Update() {
		UnityRuntimeServices.Invoke(GetComponent("CB_RandomMove"), "Update", new object[0], typeof(MonoBehaviour));
	}
}
