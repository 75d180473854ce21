/*
 * Walks a creature through targets named Para plus a letter: each target yields a random
 * destination inside its SphereCollider radius, and Update turns and trots toward it, calling
 * NextPoint once within 2 units on the horizontal plane. When no object matches the next letter,
 * the creature teleports back to its start position and restarts from its initial target.
 */
using UnityEngine;

public class IA_Parasaurolophus : MonoBehaviour {
	
	public float Speed =1.0f;

	Vector3 Destination = Vector3.zero;
	Vector3 Destinationtmp = Vector3.zero;
	public int DinoType;
	
	public GameObject TargetMove;
	Vector3 Save;
	
	GameObject SaveGO;
	
	public float Smooth;
	
	public char NumberPoint = 'A';
	Vector3 SavePos = Vector3.zero;
	
	
	// Nextpoint
	void NextPoint()
	{
		
		// The letter is incremented before the lookup, so 'A' looks for ParaB; after a restart
		// DinoType 1 continues from 'A' and any other type from 'I'.
		NumberPoint++;
		
		TargetMove = GameObject.Find("Para"+NumberPoint);
		
		
		if(TargetMove == null)
		{
			transform.position = Save;
			TargetMove = SaveGO;
			NumberPoint = DinoType == 1 ? 'A' : 'I';
			Destination = TargetMove.transform.position + Random.insideUnitSphere * TargetMove.GetComponent<SphereCollider>().radius ;
		}
		else
		{
			Destination = TargetMove.transform.position + Random.insideUnitSphere * TargetMove.GetComponent<SphereCollider>().radius ;
		}
		
		// Advancing to C plays Regarder once per instance, and Update suspends walking while it
		// plays.
		if(NumberPoint == 'C' && Once == false)
		{
			animation.wrapMode = WrapMode.Once;
			animation.CrossFade("Regarder");
			Once = true;
		}
	}
	
	bool Once = false;
	
	// Use this for initialization
	void Start () {
	
		Save = transform.position;
		SaveGO = TargetMove;
		
		if(DinoType ==1)
		{
			NumberPoint ='A';
		}
		
		else
		{
			NumberPoint = 'I';
		}
		
		
		Once = false;
		
		SavePos = transform.position;
		Destination = TargetMove.transform.position + Random.insideUnitSphere * TargetMove.GetComponent<SphereCollider>().radius ;
		animation.wrapMode = WrapMode.Loop;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	Destinationtmp = Destination;
		Destinationtmp.y = transform.position.y;
		
	
		if(Vector3.Distance(Destinationtmp,transform.position) <2.0f)
		{
			NextPoint();
		}
		
		if(animation.IsPlaying("Regarder") == false)
		{
			
			animation.CrossFade("Trotiner");
			animation.wrapMode = WrapMode.Loop;
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(Destinationtmp - transform.position),Smooth*Time.deltaTime);
			
			transform.position += transform.forward*Speed * Time.deltaTime;
		}
	}
	
}
