using UnityEngine;
using System.Collections;

public class Load_Chasmo : MonoBehaviour {

	WWW stream;
	// Use this for initialization
	void Start () {
	
	}
	
	IEnumerator OnTriggerEnter(){
		// Only the first trigger entry starts the download; later entries return at once.
		if(stream != null) yield break;
		stream = new WWW("./scgrp2.unity3d");
		yield return stream;
		stream.LoadUnityWeb();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
