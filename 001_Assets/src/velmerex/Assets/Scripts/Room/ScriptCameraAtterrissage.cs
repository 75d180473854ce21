/*
 * Clears `active` in `Start` and again on every frame after `Start`'s frame, since `timer` holds
 * the start time.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptCameraAtterrissage : MonoBehaviour
{
	public float timer;
	
	public void  Start (){
	active=false;
	timer=Time.time;
	}

	public void  Update (){
		if(timer<Time.time)
		active=false;
	}
	
	public void  Main (){}
}
