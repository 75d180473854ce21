/*
 * Component whose per-frame Update does nothing, so it has no behaviour.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

[Serializable]
public class Eboulement : MonoBehaviour {
	public void Update() {
	}
}
