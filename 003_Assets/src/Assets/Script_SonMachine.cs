/*
 * Mutes this object's audio whenever GeneralLabo.StateGame isn't 1; nothing here restores it.
 */
using UnityEngine;

public class Script_SonMachine : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		if(GeneralLabo.StateGame != 1)
			audio.volume = 0;
	}
}
