/*
 * Holds an animation name set in the inspector; its methods are empty.
 */
using UnityEngine;

public class Attacher_Animation :MonoBehaviour{

	public string Animation_Name;

	void Start () {
	
	}
	
	void Update () {
	
	}
}
