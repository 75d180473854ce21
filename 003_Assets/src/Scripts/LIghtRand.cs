/*
 * Toggles its light on and off, waiting a random time between timerandmin and timerandmax seconds
 * before each switch.
 */
using UnityEngine;

public class LIghtRand : MonoBehaviour {
	
	public float timerandmax;
	public float timerandmin;
	float Timebegin;
	float Timenext;
	// Use this for initialization
	void Start () {
		Timebegin = Time.time;
		Timenext = Random.Range(timerandmin,timerandmax);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Timenext is a delay counted from Timebegin, and both are renewed at each switch.
		if(Time.time > Timenext +Timebegin)
		{
			if(light.enabled == true)
			{
				transform.light.enabled = false;
			}
			else
			{
				transform.light.enabled = true;
			}
			Timenext = Random.Range(timerandmin,timerandmax);
			Timebegin = Time.time;
		}
	}
}
