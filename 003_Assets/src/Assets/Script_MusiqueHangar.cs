/*
 * Starts looping hangar music once GamePinceScript.beginHangarMusic is set, and swaps to the QTE
 * clip while QTEActive holds. It stops all audio while Cinematic is true.
 */
using UnityEngine;

public class Script_MusiqueHangar : MonoBehaviour {

	bool canPlay;
	bool hasPlayed;
	public static bool QTEActive;

	public AudioClip HangarMusic;
	public AudioClip QTEMusic;

	public static bool Cinematic = false;

	// Use this for initialization
	void Start () {
		audio.clip = HangarMusic;
	}
	
	// Update is called once per frame
	void Update () {
		if(!Cinematic) {
			if(canPlay == false) {
				if(GamePinceScript.beginHangarMusic == true) 
					canPlay = true;
			} else if (hasPlayed == false){
				hasPlayed = true;
				audio.loop = true;
				if(audio.clip == QTEMusic)
					audio.volume = 0.3f;
				else
					audio.volume = 0.8f;
				audio.Play();
			}
			// A clip change clears hasPlayed, so the next frame restarts playback with the new
			// clip at volume 0.3 for QTE or 0.8 otherwise.
			if(QTEActive) {
				if(audio.clip == HangarMusic)
					hasPlayed = false;
				audio.clip = QTEMusic;
			}else {
				if(audio.clip == QTEMusic)
					hasPlayed = false;
				
				audio.clip = HangarMusic;
			}
		} else {
			audio.Stop ();
		}
	}
}
