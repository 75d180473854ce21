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
		if(timer==0){
			timer=Time.time+5;
			float x = 1237.14f;
			var pos = GameObject.Find("PfMonteeContainer").transform.position;
			pos.x = x;
			GameObject.Find("PfMonteeContainer").transform.position = pos;
		
			x = 156.27f;
			pos = GameObject.Find("PfMonteeContainer").transform.position;
			pos.y = x;
			GameObject.Find("PfMonteeContainer").transform.position = pos;
		
			x = 701.34f;
			pos = GameObject.Find("PfMonteeContainer").transform.position;
			pos.z = x;
			GameObject.Find("PfMonteeContainer").transform.position = pos;

			((Animation)GameObject.Find("PfMonteeContainer").transform.GetComponent("Animation")).Play("idle");
		}
		if(Time.time>timer){
			((helicosp)GameObject.Find("helico").GetComponent("helicosp")).atterrissage=false;
			((Behaviour)GameObject.Find("helico").GetComponent("helicosp")).enabled=false;
			((ScriptMonteeHelico)GameObject.Find("TriggerMonteeHelico").GetComponent("ScriptMonteeHelico")).decollage=true;
			CB_ModeVision.booleenTRex = true;
			active=false;
			
			var posX = GameObject.Find("PfMonteeContainer").transform.position;
			var pos34X = 0;
			posX.x = pos34X;
			GameObject.Find("PfMonteeContainer").transform.position = posX;
		
			var posY = GameObject.Find("PfMonteeContainer").transform.position;
			var pos34Y = -1178;
			posY.y = pos34Y;
			GameObject.Find("PfMonteeContainer").transform.position = posY;
		
			var posZ = GameObject.Find("PfMonteeContainer").transform.position;
			var pos34Z = 0;
			posZ.z = pos34Z;
			GameObject.Find("PfMonteeContainer").transform.position = posZ;
		}
	}
	
	public void  Main (){}
}
