/*
 * Shows Landevik playing Recup from a fixed camera aimed at Caisse_fumigene. After 3 seconds it
 * switches to the main camera and turns the HUD and control back on.
 */
using UnityEngine;
using static InGame;

[System.Serializable]
public class DemoGetFumi : MonoBehaviour
{
	public int Etat;
	
	
	public object myTimer;
	
	void Awake()
	{
		Etat = 0;
		
		myTimer = Time.time;
	}
	
	void Start()
	{
		Etat = 0;
		
		ActiveGO(HUD, false);
		ControlLandevikInGame(false);
		ActiveCam("Camera_Demo1");
		
		GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().enabled = false;
		
		GameObject.Find("Camera_Demo1").transform.position = GameObject.Find("PosRotCamFumi").transform.position;
		GameObject.Find("Camera_Demo1").transform.LookAt(GameObject.Find("Caisse_fumigene").transform.position);
		
		myTimer = Time.time;
	}
	
	void Update()
	{
		if (Etat == 0)
		{
			JouerAnim(LandevikInGame, "Recup");
			
			myTimer = Time.time;
			Etat = 1;
		}
		
		// myTimer is reset in the state 0 block, so the 3 seconds count from the start of the
		// animation.
		if (abs(Time.time - System.Convert.ToSingle(myTimer)) > 3 && Etat == 1)
			Etat = 2;
		
		if (Etat == 2)
		{
			ActiveCam("Main Camera");
			ControlLandevikInGame(true);
			ActiveGO(HUD, true);
		}
	}
}
