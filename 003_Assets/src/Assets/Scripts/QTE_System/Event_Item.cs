/*
 * Holds one event's state. Launch starts it once, only when launchable and idle, and plays its
 * cinematic. While the event runs, Update may hide the HUD; otherwise it keeps the HUD shown.
 */
using UnityEngine;

public class Event_Item : MonoBehaviour {
	public GameObject myCinematique;
	public GameObject myHUD;
	
	public bool HideHUD = false;
	
	public bool isLaunchable = false;
	public bool isRunning = false;
	public bool hasBeenSucceed = false;
	public bool hasBeenLost = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void Launch()
	{
		if(!isRunning && isLaunchable)
		{
			isRunning = true;
			if(myCinematique)
			{
				myCinematique.GetComponent<Cinematique>().Launch();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(isRunning)
		{
			if(myHUD != null && HideHUD)
			{
				myHUD.active = false;
			}
		}
		else
		{
			if(myHUD != null)
			{
				myHUD.active = true;
			}
		}
	}
}
