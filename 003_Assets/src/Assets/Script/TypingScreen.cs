using UnityEngine;

public class TypingScreen : MonoBehaviour {

	
	public float delay;
	GameObject plane_screen;
	int Number_of_Images;
	string plane_screen_object_name;
	int current_texture;

	Material mater;
	
	Texture2D[] texture_array;
	
	float time_stack = 0;
	
	public bool loop_animation = true;
	bool loop_flag = true;
	
	void Start () {
		Debug.Log("Starting typing screen script");
		
		// find our gameObject
		plane_screen = GameObject.Find("Plane");
		if (plane_screen == null)
		{
			Debug.Log("Couldnt find Plane GameObject");
		}
		
		// declare number of images we are going to handle
		Number_of_Images = 6;
			
		// init array dynamically
		texture_array = new Texture2D[Number_of_Images + 1];
		
		// A delay of 0 in the inspector falls back to 0.5 s.
		if (delay == 0)
		{
			delay = 0.5f;
		}
		
		// load all textures by binding an array to the number of images
		for (int i = 0; i < Number_of_Images; i++)
		{
			 // Loads couloir-ecran-texte-alt-0 through -5 from a Resources folder.
			 texture_array[i] = (Texture2D) Resources.Load("Couloir/couloir-ecran-texte-alt-" + i);
		}
		
		plane_screen.renderer.material.mainTexture = texture_array[Number_of_Images];
	}
	
	void Update () 
	{
		
		// this is just a stupid loop for this script demonstration
		time_stack += Time.deltaTime;
		if ((time_stack > delay) && (loop_flag) )
		{
			time_stack = 0;
			// After the last image, one tick only resets the index, so the last image stays on
			// screen for two delays.
			if (current_texture < Number_of_Images)
			{	
				plane_screen.renderer.material.mainTexture = texture_array[current_texture];
				current_texture ++;
			}
			else 
			{
				current_texture = 0;	
			}
			// If loop_animation is false, the flag stops the cycle after one tick.
			loop_flag = loop_animation;
		}
	}
}
