using UnityEngine;

public class debutCourse : MonoBehaviour {
	public GameObject Cinematique1;
	public bool Activated = true;
	
	public debutCourse ()
    {

    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Launches on every trigger entry. Activated is cleared here but not checked.
	/// </summary>
	void OnTriggerEnter() {
		Cinematique1.GetComponent<Cinematique>().Launch();
		Activated = false;
	}
}
