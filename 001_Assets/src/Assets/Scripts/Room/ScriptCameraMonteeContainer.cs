/*
 * Runs a timed container-lift sequence. The first `Update` moves "PfMonteeContainer" to fixed
 * coordinates, plays its "idle" animation and arms a 5-second deadline. After that deadline, the
 * script ends the helicopter landing, disables `helicosp`, sets takeoff on "TriggerMonteeHelico",
 * raises `CB_ModeVision.booleenTRex` and parks the container at (0, -1178, 0).
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptCameraMonteeContainer : MonoBehaviour
{
	public bool isFinished;
	public float timer;

	public void  Start (){
		active = false;
		timer=0;
	}

	public void  Update (){
		// A timer of 0 means the sequence has not started, and `Start` sets it to 0.
		if(timer==0){
			timer=Time.time+5;
			// `Transform.position` returns a `Vector3` copy, so each axis is changed on the copy
			// and written back. The net position is (1237.14, 156.27, 701.34).
			var pos = GameObject.Find("PfMonteeContainer").transform.position;
			pos.x = 1237.14f;
			GameObject.Find("PfMonteeContainer").transform.position = pos;
		
			pos = GameObject.Find("PfMonteeContainer").transform.position;
			pos.y = 156.27f;
			GameObject.Find("PfMonteeContainer").transform.position = pos;
		
			pos = GameObject.Find("PfMonteeContainer").transform.position;
			pos.z = 701.34f;
			GameObject.Find("PfMonteeContainer").transform.position = pos;

			((Animation)GameObject.Find("PfMonteeContainer").transform.GetComponent("Animation")).Play("idle");
		}
		// This stays true after the deadline, so the block repeats every frame while the component
		// runs.
		if(Time.time>timer){
			((helicosp)GameObject.Find("helico").GetComponent("helicosp")).atterrissage=false;
			((Behaviour)GameObject.Find("helico").GetComponent("helicosp")).enabled=false;
			((ScriptMonteeHelico)GameObject.Find("TriggerMonteeHelico").GetComponent("ScriptMonteeHelico")).decollage=true;
			CB_ModeVision.booleenTRex = true;
			active=false;
			
			var posX = GameObject.Find("PfMonteeContainer").transform.position;
			posX.x = 0;
			GameObject.Find("PfMonteeContainer").transform.position = posX;
		
			var posY = GameObject.Find("PfMonteeContainer").transform.position;
			posY.y = -1178;
			GameObject.Find("PfMonteeContainer").transform.position = posY;
		
			var posZ = GameObject.Find("PfMonteeContainer").transform.position;
			posZ.z = 0;
			GameObject.Find("PfMonteeContainer").transform.position = posZ;
		}
	}
	
	public void  Main (){}
}
