/*
 * Tracks in IsOn whether the player stands within 5 units of this object on both x and z. While
 * the player is inside, each frame it gathers this object's first two children and passes them to
 * the player's Esquive component as CamEbouli and Ebouli.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class BaseOn : MonoBehaviour {
	public Transform target;
	public object Child;
	public bool IsOn = false;
	
	public void Start() {
		target = GameObject.FindWithTag("Player").transform;
	}
	
	public void Update() {
		if (abs(transform.position.x - target.position.x) < 5) {
			if (abs(transform.position.z - target.position.z) < 5) {
				int i = 0;
				Child = new UnityScript.Lang.Array();
				((UnityScript.Lang.Array)Child).length = 2;
				
				// Fills the two-slot array in hierarchy order, so child 0 goes to CamEbouli and
				// child 1 to Ebouli; the order of the children in the scene therefore matters.
				foreach (Transform aChild in transform) {
					((UnityScript.Lang.Array)Child)[i] = aChild;
					i++;
				}
				
				IsOn = true;
				RuntimeServices.SetProperty(GameObject.FindWithTag("Player").transform.GetComponent("Esquive"), "CamEbouli", ((UnityScript.Lang.Array)Child)[0]);
				RuntimeServices.SetProperty(GameObject.FindWithTag("Player").transform.GetComponent("Esquive"), "Ebouli", ((UnityScript.Lang.Array)Child)[1]);
			}
			
			else {
				IsOn = false;
			}
		}
		
		else {
			IsOn = false;
		}
	}
	
	public int abs(object nb) {
		int nb2 = 0;
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", nb, 0))) {
			nb2 = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Multiply", nb, -1));
		}
		else {
			nb2 = RuntimeServices.UnboxInt32(nb);
		}
		return nb2;
	}
}
