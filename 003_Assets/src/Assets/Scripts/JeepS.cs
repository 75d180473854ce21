using UnityEngine;

public class JeepS : MonoBehaviour {
	
	public JeepS ()
    {

    }

	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Parameterless trigger callbacks: they only log when any collider enters or leaves.
	/// </summary>
	void OnTriggerEnter() {
    print("OnTriggerEnter");
    
}
    
    void OnTriggerExit() {
    print("OnTriggerExit");
}
}
