/*
 * Times sound effects to the "End" animation: while it plays, timer adds up frame time, and each
 * cue fires once when its threshold is reached.
 */
using UnityEngine;

public class Sound_AnimChasmosaure : MonoBehaviour {
	
	public AudioClip Cri;
	public AudioClip BruitDeCage;
	public AudioClip BruitCageDetruite;
	public AudioClip BruitCollisionCage;

	private float timer;

	private bool firstCri;
	private bool secondCri;

	private bool firstChoc;
	private bool secondChoc;
	private bool thirdChoc;
	private bool fourthChoc;

	bool collide;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (animation.IsPlaying("End")){
			// The timer pauses while End isn't playing and is never reset, so each cue plays once
			// for the life of the object.
			timer += Time.deltaTime;
			// The chain is else-if, so at most one cue fires per frame; if a stall jumps timer
			// from 1 to 6, the Cri fires now, the collision next frame, and the second Cri the
			// frame after.
			if(timer >= 1.15 && !firstCri)
			{
				firstCri = true;
				audio.PlayOneShot(Cri);
			}
			else if(timer >= 2.1 && !collide) {
				collide = true;
				audio.PlayOneShot(BruitCollisionCage);
			}
			else if(timer >= 5 && !secondCri)
			{
				secondCri = true;
				audio.PlayOneShot(Cri);
			}
			else if(timer >= 7 && !firstChoc)
			{
				firstChoc = true;
				audio.PlayOneShot(BruitDeCage);
			}
			else if(timer >= 8 && !secondChoc)
			{
				secondChoc = true;
				audio.PlayOneShot(BruitDeCage);
			}
			else if(timer >= 10.5 && !thirdChoc)
			{
				thirdChoc = true;
				audio.PlayOneShot(BruitCageDetruite);
			}
			else if(timer >= 11.5 && !fourthChoc)
			{
				fourthChoc = true;
				audio.PlayOneShot(BruitCageDetruite);
			}
		}
	}
}
