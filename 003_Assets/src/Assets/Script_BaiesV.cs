/*
 * Plays the attached sound once, on the first frame its animation plays.
 */
using UnityEngine;

public class Script_BaiesV : MonoBehaviour {

	void Start () {
	
	}

	private bool oneShot = false;
	void Update () {
		if (animation.isPlaying && !oneShot)
		{
			audio.Play();
			oneShot = true;
		}
	}
}
