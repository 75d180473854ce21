/*
 * Plays one of four clips at a random pitch whenever a trigger is entered, but only once
 * Explosion1 is active.
 */
using UnityEngine;

public class SoundTonneau : MonoBehaviour {
	
	public AudioClip Sound1;
	public AudioClip Sound2;
	public AudioClip Sound3;
	public AudioClip Sound4;
	
	// Use this for initialization
	void Start () {
	}
	void playSound()
	{
		int random;
		
		// The int overload excludes the top value, so random is 1 to 4 and one case always
		// matches; the float pitch falls between 0.8 and 1.4.
		random = Random.Range(1,5);
		
		switch(random)
		{
		case 1:
			audio.clip = Sound1;
			break;
		case 2: 
			audio.clip = Sound2;
			break;
		case 3:
			audio.clip = Sound3;
			break;
		case 4:
			audio.clip = Sound4;
			break;
		}
		audio.pitch = Random.Range(0.8f,1.4f);
		audio.Play();
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter()
	{
		if(Explosion1.active)
		{
			playSound();
		}
	}
}
