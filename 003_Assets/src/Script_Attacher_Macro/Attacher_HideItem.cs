/*
 * Holds a list of items set in the inspector; its methods are empty.
 */
using UnityEngine;

public class Attacher_HideItem : MonoBehaviour {

	public GameObject[] Item;

	void Start () 
	{
	
	}
	
	void Update () {
	
	}
}
