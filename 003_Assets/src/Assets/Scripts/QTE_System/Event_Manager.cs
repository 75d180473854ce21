using UnityEngine;

public class Event_Manager : MonoBehaviour {
	Event_Item[] List_Event;
	// Use this for initialization
	void Start () {
		// Collects Event_Item components on this object and its children, once at start.
		List_Event = GetComponentsInChildren<Event_Item>();
		foreach(Event_Item _item in List_Event)
		{
			
			
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
