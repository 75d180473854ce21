/*
 * Within 3 units, OnGUI draws a centered button. When CanOpen is true, clicking it opens the door
 * with a sound, but only while the door is shut and still. When CanOpen is false, it shows a
 * locked image that does nothing. Update closes the door again once the player is beyond 3 units
 * and the open animation has ended.
 */
using UnityEngine;

public class DoorScript : MonoBehaviour {
	
	bool DoorOpen;
	
	public AudioClip Open;
	public AudioClip close;
	
	public Texture CloseDoorImage;
	public Texture OpenDoorImage;
	
	GameObject Player;
	
	public bool CanOpen = true;
	
	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag("Player");
	}
	
	void OnGUI() 
	{
		float Dist = Vector3.Distance(transform.position, Player.transform.position);
		
		if (Dist < 3)
		{
			if (CanOpen) 
			{
				if (OpenDoorImage) 
				{	
					// This centers the 128-pixel square: on a 1920×1080 screen its corner lands at
					// (896, 476).
					Rect position = new Rect(Screen.width / 2 - 64 ,
											 Screen.height / 2 - 64 , 
											 128, 128);			
	
					if (GUI.Button(position, OpenDoorImage)  && !DoorOpen && !animation.isPlaying) 
					{	
						DoorOpen = true;
						animation.Play("open");
						audio.clip = Open;
						audio.Play();
					}
				}
			}
			else
			{
				if (CloseDoorImage) 
				{	
					Rect position = new Rect(Screen.width / 2 - 64 ,
											 Screen.height / 2 - 64 , 
											 128, 128);			
	
					GUI.Button(position, CloseDoorImage);					
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		float Dist = Vector3.Distance (transform.position, Player.transform.position);
		
		if (GetComponent<AudioSource>())
		{
			audio.volume = 0.3f;
		}
	
		// The !animation.isPlaying check keeps the close from cutting the open clip short.
		if (Dist > 3 && DoorOpen && !animation.isPlaying)
		{
			DoorOpen = false;
			animation.Play("close");
			audio.clip = close;
			audio.Play();
		}
	}
}
