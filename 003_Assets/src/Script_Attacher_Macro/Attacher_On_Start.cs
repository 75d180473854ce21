/*
 * Offers an empty public hook, Extra_Code_On_Start, for other code to call.
 */
using UnityEngine;

public class Attacher_On_Start : MonoBehaviour {

	public void Extra_Code_On_Start () {
	
	}

}
