/*
 * Each frame measures the distance from this node to the Player-tagged object, and once it falls
 * inside this object's sphere collider radius, OnTrigger fires. OnTrigger sets the CanOpen flag on
 * the Active and Desactive doors and moves GeneralLabo's zone flags on, then destroys the node, so
 * it fires only once.
 */
using UnityEngine;

public class Node : MonoBehaviour {

	public GameObject Active;
	public GameObject Desactive;
	public GameObject Player;

	public int ZoneNode;

	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		float sqrDist = Vector3.Distance(this.transform.position, Player.transform.position);
		if(sqrDist < this.gameObject.GetComponent<SphereCollider>().radius)
		{
			OnTrigger();
		}
	}

	void OnTrigger(){
		if(Active) {
			Active.GetComponent<DoorScript>().CanOpen = true;
		}
		if(Desactive) {
			Desactive.GetComponent<DoorScript>().CanOpen = false;
		}
		// ZoneNode 1, 2 and 3 each clear the current zone flag and set the next one; any other
		// value leaves the zone flags unchanged.
		switch(ZoneNode) {
		case 1:
			GeneralLabo.ActiveLabo = false;
			GeneralLabo.ActiveHangar1 = true;
			break;
		case 2:
			GeneralLabo.ActiveHangar1 = false;
			GeneralLabo.ActiveHangar2 = true;
			break;
		case 3:
			GeneralLabo.ActiveHangar2 = false;
			GeneralLabo.ActiveCouloir = true;
			break;
		}
		Destroy(this.gameObject);
	}
}
