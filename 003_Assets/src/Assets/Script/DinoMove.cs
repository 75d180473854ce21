/*
 * Walks the object through waypoints found by the name "Sphere" plus a letter, aiming each time at
 * a random point inside the waypoint's SphereCollider radius. Update steers on the horizontal
 * plane and moves on to the next waypoint within 2 units. After the last letter, type 1 teleports
 * back to its start and restarts at 'A', and any other type destroys itself.
 */
using UnityEngine;

public class DinoMove : MonoBehaviour {

	public int DinoType; // 1 TRex / 2 Raptor
	
	public GameObject TargetMove;
	public float Smooth;
	public float Speed = 1;
	
	Vector3 Destination = Vector3.zero;
	Vector3 Destinationtmp = Vector3.zero;
	
	Vector3 SavePos = Vector3.zero;
	
	char NumberPoint = 'A';
	
	void NextPoint()
	{
		// Char arithmetic turns 'A' into 'B', so the first call looks up "SphereB".
		NumberPoint++;
		TargetMove = GameObject.Find("Sphere" + NumberPoint);
		
		if (TargetMove == null) {
			if (DinoType == 1) { // TRex
				transform.position = SavePos;
				NumberPoint = 'A';
				TargetMove = GameObject.Find("Sphere" + NumberPoint);
				Start();
			}
			else { // Raptor
				Destroy(gameObject);
				// The return skips the destination line, which would otherwise read the null
				// target.
				return;
			}
		}
		
		Destination =  TargetMove.transform.position + Random.insideUnitSphere * TargetMove.GetComponent<SphereCollider>().radius;
	}
	
	// Use this for initialization
	void Start () {
		SavePos = transform.position;
		Destination =  TargetMove.transform.position + Random.insideUnitSphere * TargetMove.GetComponent<SphereCollider>().radius;
	}
	
	// Update is called once per frame
	void Update () {
		Destinationtmp = Destination;
		Destinationtmp.y = transform.position.y;
		
		transform.rotation = Quaternion.Slerp(transform.rotation, 
											  Quaternion.LookRotation(Destinationtmp - transform.position),
											  Smooth * Time.deltaTime);
		
		if (Vector3.Distance(Destinationtmp, transform.position)< 2) {
			NextPoint();
		}
		
		transform.position += transform.forward * Speed * Time.deltaTime;
	}
}
