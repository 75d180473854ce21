/*
 * `Start` disables this script, so it acts only after something else enables it. While enabled,
 * whenever the player is within 100 units, the script stops roaming, points `ComeToMe` at the
 * player's current position with `posVerrouillee` set and plays "Attaque", refreshing the target
 * every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptAttaqueConso : MonoBehaviour
{
	public GameObject katy;

	public void  Start (){
		enabled = false;
		katy = GameObject.FindWithTag("Player");
	}

	public void  Update (){
		if(Vector3.Distance(transform.position, katy.transform.position) < 100){
			((Behaviour)GetComponent("CagePromenade")).enabled = false;
			((ComeToMe)GetComponent("ComeToMe")).target = katy.transform.position;
			((Behaviour)GetComponent("ComeToMe")).enabled = true;
			((ComeToMe)GetComponent("ComeToMe")).posVerrouillee=true;
			((Animation)GetComponent("Animation")).Play("Attaque");
		}
	}

	public void  Main (){}
}
