/*
 * Every 30 s, unless StateGame is 1, plays the alarm voice if RotateGiro.voix is set and the audio
 * is idle.
 */
using UnityEngine;

public class VoixAlarme_Script : MonoBehaviour {

	float timer;

	void Start()
	{
		timer = Time.time;
	}


	void Update () 
	{
		if(GeneralLabo.StateGame != 1 )
		{
			if(Time.time - timer> 30)
			{
				if(RotateGiro.voix == true)
				{
					if(!audio.isPlaying)
						audio.PlayOneShot(audio.clip);
					timer = Time.time;
				}
			}
		}
	}
}
