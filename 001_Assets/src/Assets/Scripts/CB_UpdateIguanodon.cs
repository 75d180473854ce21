/*
 * Sets CB_Shooted when CB_Tir.CB_Cible is this object; this script never clears it.
 */
using UnityEngine;

[System.Serializable]
public class CB_UpdateIguanodon : MonoBehaviour {
	public bool CB_Shooted = false;
	public void Update () {
		if (CB_Tir.CB_Cible == transform.gameObject)
			CB_Shooted = true;
	}
}
