/*
 * While the player stays inside this trigger, switches on the TrexLandevikLiane component of the
 * Anim_liane object found in Start.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class DemoLiane : MonoBehaviour {

	public object perso;	
	public object Demo;
	public object PlayerIn;
	public object TrexIn;
	
	public void Start() {
		perso = GameObject.FindWithTag("Player");
		Demo=GameObject.Find("Anim_liane");
	}
	
	public void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "Player") {
			RuntimeServices.SetProperty(((GameObject)Demo).transform.GetComponent("TrexLandevikLiane"), "on", true);
		}
		
	}
}
