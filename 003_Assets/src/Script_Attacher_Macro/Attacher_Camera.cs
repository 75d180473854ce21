/*
 * Launch points myCamera's ChangeTarget at myTarget and turns it on; if there is no target, it
 * disables the camera instead.
 */
using UnityEngine;

public class Attacher_Camera : MonoBehaviour {
	public GameObject myCamera;
	public GameObject myTarget;

	void Start () 
	{
	}

	public void Launch () 
	{
		if (myTarget)
		{
			myCamera.GetComponent<ChangeTarget> ().myTarget = myTarget.transform;
			myCamera.GetComponent<ChangeTarget> ().on = true;
		}
		
		else
		{
			myCamera.camera.enabled = false;
		}
	}
	
	void Update () {
	
	}
}
