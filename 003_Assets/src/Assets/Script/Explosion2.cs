/*
 * Fires a one-time explosion when the object named Player comes within 4 units. It spawns the
 * Explosion prefab, lights ExplosionLight, and switches the light off after 2 accumulated seconds.
 */
using UnityEngine;

public class Explosion2 : MonoBehaviour {
	
	public GameObject Explosion;
	GameObject Player;
	
	/// <summary>
	/// Static, so once any instance fires, every Explosion2 stops checking. Start on any instance
	/// sets it back to false.
	/// </summary>
	public static bool active;
	float fTimer;
	bool fLightActivation; 
	
	// Use this for initialization
	void Start () {
		Player = GameObject.Find("Player");
		active = false;
		GameObject.Find("ExplosionLight").light.enabled=false;
		fLightActivation = false;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if(!active)
		{
			if (Vector3.Distance(Player.transform.position, this.transform.position) < 4) {
				Object.Instantiate(Explosion);
				active = true;
				
   				GameObject.Find("ExplosionLight").light.enabled=true;
				fLightActivation = true;
			}
		}
		
		if(fLightActivation) 
		{
			fTimer += Time.deltaTime;
		}
		
		if(fTimer >= 2.0f)
		{
			GameObject.Find("ExplosionLight").light.enabled=false;

		}
		
	}
}
