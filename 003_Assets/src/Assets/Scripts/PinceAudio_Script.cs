/*
 * Plays sound for the claw: a one-shot start or end clip while MiseEnRoute or Desactivation
 * animates, and a looping move clip while the static isMovingLeft or isMovingRight flag is set.
 */
using UnityEngine;

public class PinceAudio_Script : MonoBehaviour {
	
	
	public AudioClip StartAudio;
	public AudioClip MoveAudio;
	public AudioClip EndAudio;
	public static bool isMovingLeft;
	public static bool isMovingRight;
	
	/// <summary>
	/// Limits each start or end clip to one play per animation run; it is reset once no animation
	/// is playing.
	/// </summary>
	private bool firstPlayAudio = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(animation.IsPlaying("MiseEnRoute"))
		{
			audio.clip = StartAudio;
			if(firstPlayAudio)
			{
				audio.PlayOneShot(audio.clip);
			}
			firstPlayAudio = false;
		}
		else if(animation.IsPlaying("Desactivation"))
		{
			audio.clip = EndAudio;
			if(firstPlayAudio)
			{
				audio.PlayOneShot(audio.clip);
			}
			firstPlayAudio = false;
		}
		else if(isMovingLeft || isMovingRight)
		{
			if(!audio.isPlaying)
			{
				audio.clip = MoveAudio;
				audio.loop = true;
				audio.Play();
			}
		}
		
		if(!isMovingLeft && !isMovingRight && audio.isPlaying)
		{
			audio.Stop();
		}
		
		if(!animation.isPlaying)
		{
			firstPlayAudio = true;
		}
	}
}
