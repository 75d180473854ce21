using UnityEngine;

public class ChangeTarget : MonoBehaviour {
	public Transform myTarget;
	public bool on;
	public float myDamping = .1f;
	public bool smooth = true;

	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void LateUpdate () {
		// LateUpdate sees the target's movement from this frame's Update calls.
		if(on && myTarget!= null){
			if(smooth){
				Quaternion myRotation = Quaternion.LookRotation(myTarget.position - transform.position);
				// Turns by deltaTime*myDamping of the remaining angle each frame, e.g. 0.1/60 ≈
				// 0.0017 at 60 fps.
				transform.rotation = Quaternion.Slerp(transform.rotation, myRotation, Time.deltaTime * myDamping);
			}else{
				transform.LookAt(myTarget as Transform);//gameObject you want to look or follow
			}
		}
	}
	void Update(){
	}
}
