/*
 * Drives a CharacterController forward and downward each frame and probes 6 units ahead with a
 * ray. While something is that close, the object turns 5 degrees per frame, one way or the other,
 * and the side flips every 5 seconds.
 */
using UnityEngine;

public class DeinoIA : MonoBehaviour 
{
	CharacterController Controller;
	public float Speed;
	
	Vector3 Adjute = new Vector3(0, 0, 0);
	
	float Timer = 0;
	
	bool Droite;
	public bool InCOllide;
	public bool Igua;
	
	float AdjustDistanceWithRaycast(Vector3 _Target, Vector3 _Direction, float _Distance){	
		
		RaycastHit hit;
		if (Physics.Raycast(_Target, _Direction, out hit, _Distance))
			return hit.distance;
		return _Distance;
	}
	
	void Start () { Controller = GetComponent<CharacterController>(); }
	
	void Update () 
	{	
		Adjute = transform.position + transform.forward * 8;
		
		Debug.DrawLine(transform.position, Adjute);
		
		// The direction is forward*8, and only its direction counts. A hit closer than 6 units
		// makes Dist smaller than 6.
		float Dist = AdjustDistanceWithRaycast(transform.position, Adjute - transform.position, 6);
		
		if (Time.time - Timer > 5) {
			Timer = Time.time;
			
			Droite = Droite == false ? true : false;
		}
		
		if(Dist < 6) {
			InCOllide = true;
			if (Droite) {
				transform.rotation = transform.rotation * Quaternion.Euler(Vector3.up * 5);
			}
			else {
				transform.rotation =   transform.rotation * Quaternion.Euler(Vector3.up * (-5));
			}
		}
		
		else {
			InCOllide = false;
		}
		
		Controller.Move((transform.forward - Vector3.up) * Speed * Time.deltaTime);
	}
}
