/*
 * Trigger that advances a FlyPath to NextStep only when NextStep directly follows its current
 * spot. It shows an optional bubble on entry and hides it on exit.
 */
using UnityEngine;

public class ChangeHelicoStep : MonoBehaviour {
	public GameObject myManager;
	public int NextStep;
	public Attacher_Bulle myBulle;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter()
	{
		if(myManager.GetComponent<FlyPath>().currentSpot+1 == NextStep)
		{
			if(myBulle)
			{
				myBulle.enabled = true;
			}
			myManager.GetComponent<FlyPath>().ChangeSpot(NextStep);
		}
	}
	void OnTriggerExit()
	{
		if(myBulle)
		{
			myBulle.enabled = false;
		}
	}
}
