/*
 * Holds an object and a destination set in the inspector, with no methods.
 */
using UnityEngine;

public class Attacher_Move_Object : MonoBehaviour {

	public GameObject What_Move;
	public GameObject Destination;
	
	
	
	
}
