using UnityEngine;

public class ScriptEntreeZone : MonoBehaviour {

	public AudioClip sonPilote ;
	public GameObject camHelico ;
	
	private bool firstTime ; 
	private GameObject katy;
	
	// Use this for initialization
	void Start () {
		this.firstTime = true;
		katy = GameObject.FindWithTag("Player");
	}
	
	void OnTriggerEnter(Collider other)	{
		if (other.tag == "Player")
		{
			// firstTime makes this branch run only on the first Player entry.
			if (this.firstTime){
			
				this.firstTime = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
