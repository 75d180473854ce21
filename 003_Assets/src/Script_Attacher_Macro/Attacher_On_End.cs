/*
 * Offers an empty public hook, Extra_Code_On_End, for other code to call.
 */
using UnityEngine;

public class Attacher_On_End : MonoBehaviour {

	public void Extra_Code_On_End () {
	
	}

}
