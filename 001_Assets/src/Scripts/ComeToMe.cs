/*
 * Moves this object toward the object named nom once enabled. The first frame captures that
 * position, later frames ease and turn toward it, and it disables itself within 5 units.
 */
using UnityEngine;

[System.Serializable]
public class ComeToMe : MonoBehaviour {
	
	public int fSpeed = 10;
	public Vector3 target;
	public string nom;
	public bool posVerrouillee = false;
	
	public void Start() {
		enabled = false;
	}
	
	public void Update() {
		
		
		if (!posVerrouillee) {
			target = GameObject.Find(nom).transform.position;
			posVerrouillee = true;
		}
		else {
			transform.position = Vector3.Lerp(transform.position, target, 0.02f);
			Quaternion rot = Quaternion.LookRotation(target-transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * 6);
		}
		
		if (Vector3.Distance(transform.position, target) < 5) {
			posVerrouillee = false;
			enabled = false;
		}
	}
}
