/*
 * On the first `Update`, arms a 10-second deadline, using 0 as the not-started value. After the
 * deadline, every frame the script ends the helicopter landing, disables `helicosp`, sets takeoff
 * on "TriggerMonteeHelico" and clears `active`.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptAnimeMonteeContainer : MonoBehaviour
{
	public bool isFinished;
	public float timer;

	public void  Start (){
		active=false;
		timer=0;
	}

	public void  Update (){
		if(timer==0) {
			timer=Time.time+10;
		}
		if(Time.time>timer){
			((helicosp)GameObject.Find("helico").GetComponent("helicosp")).atterrissage=false;
			((Behaviour)GameObject.Find("helico").GetComponent("helicosp")).enabled=false;
			((ScriptMonteeHelico)GameObject.Find("TriggerMonteeHelico").GetComponent("ScriptMonteeHelico")).decollage=true;
			active=false;
		}
	}

	public void  Main (){}
}
