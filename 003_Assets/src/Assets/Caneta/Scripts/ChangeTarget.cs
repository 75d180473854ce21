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
		Transform myObject = myTarget != null ? myTarget.transform : null;
		if(on && myTarget!= null){
			myObject.LookAt(myTarget as Transform);
			if(smooth){
				myObject.rotation = Quaternion.LookRotation(myTarget.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, myObject.rotation, Time.deltaTime * myDamping);
			}else{
				transform.LookAt(myTarget as Transform);//gameObject you want to look or follow
			}
		}
	}
	void Update(){
	}
}
