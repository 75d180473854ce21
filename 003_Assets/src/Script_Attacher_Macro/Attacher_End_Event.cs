using UnityEngine;

/// <summary>
/// Holds only a reference to an event object and runs no logic.
/// </summary>
public class Attacher_End_Event : MonoBehaviour {

	public GameObject myEvent;

	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
