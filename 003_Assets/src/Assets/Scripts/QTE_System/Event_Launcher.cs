using UnityEngine;

public class Event_Launcher : MonoBehaviour {
	bool done = false;
	public GameObject Event_To_Launch;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter() {
		// done makes this fire only on the first trigger entry.
		if(!done)
		{
		done = true;
		Event_To_Launch.GetComponent<Event_Item>().Launch();
		}
}
}
