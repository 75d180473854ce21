/*
 * Spins its object about chosen local axes at speed degrees per second, loops the Alarme clip from
 * Start, and raises the static voix flag every 20 seconds.
 */
using UnityEngine;

public class RotateGiro : MonoBehaviour {
	
	public bool RotateX;
	public bool RotateY;
	public bool RotateZ;
	

	public float speed = 1.0f;
	
	/// <summary>
	/// Starting at 150 makes voix fire on the first frame, then every 20 seconds; being static, the
	/// timer is shared by all instances.
	/// </summary>
	public static float timer = 150;
	
	public AudioClip Alarme;
	public AudioClip VoixAlarme;
	public static bool voix;
	// Use this for initialization
	void Start () {
		audio.clip = Alarme;
		audio.loop = true;
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
		
		timer += Time.deltaTime;
		
		if(timer >= 20)
		{
			voix = true;
			timer = 0;
		}
		else
		{
			voix = false;
		}
		// Rotations multiply on the right, so they turn about local axes; RotateX turns about Z
		// and RotateZ about X.
		if(RotateX == true)
		{
			transform.rotation = transform.rotation * Quaternion.Euler(0,0, speed * Time.deltaTime);
		}
		if(RotateY== true)
		{
			transform.rotation = transform.rotation * Quaternion.Euler(0,speed * Time.deltaTime,0);
		}
		if(RotateZ== true)
		{
			transform.rotation = transform.rotation * Quaternion.Euler(speed * Time.deltaTime, 0,0);
		}
	}
}
