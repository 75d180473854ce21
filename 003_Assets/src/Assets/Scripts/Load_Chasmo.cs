using UnityEngine;

public class Load_Chasmo : MonoBehaviour {

	WWW stream;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(){
	
		stream = new WWW("./scgrp2.unity3d");
		stream.LoadUnityWeb();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
