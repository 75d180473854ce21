/*
 * Opens play with a short cutscene. Landevik and the T-rex are placed facing each other, and the
 * T-rex advances until it is 20 units or less from Landevik. State 1 then turns the HUD, control
 * and the main camera back on and re-enables the bite component with its counter set to 0.
 */
using UnityEngine;
using static InGame;

[System.Serializable]
public class DemoDebutFin : MonoBehaviour
{
	public int Etat;
	
	
	public object myTimer;
	public object timerSonCaisse;
	public Vector3 _dir;
	public bool once;
	
	void Awake()
	{
		Etat = 0;
		myTimer = Time.time;
	}
	
	void Start()
	{
		LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = false;
		
		once = true;
		
		LandevikInGame.transform.position = new Vector3(1315.271f, 1, 1193);
		TrexInGame.transform.position = new Vector3(1250, 1, 1187);
		
		LandevikInGame.transform.LookAt(TrexInGame.transform.position);
		TrexInGame.transform.LookAt(LandevikInGame.transform.position);
		
		
		Etat = 0;
		
		ActiveGO(HUD, false);
		ControlLandevikInGame(false);
		ActiveCam("CameraDebutFin");
		
		GameObject.Find("CameraDebutFin").transform.LookAt(TrexInGame.transform.position);
		
		
		TrexModeCharge();
		ShowTrexInGame(true);
		ShowLandevikInGame(true);
		
		timerSonCaisse = Time.time;
	}
	
	void Update()
	{
		if (Etat == 0)
		{
			_dir = LandevikInGame.transform.position - TrexInGame.transform.position;
			_dir = Vector3.Normalize(_dir);
			
			if (abs(Vector3.Distance(LandevikInGame.transform.position, TrexInGame.transform.position)) > 20)
			{
				
				GameObject.Find("CameraDebutFin").transform.LookAt(TrexInGame.transform.position);
				
				// _dir is a unit vector that is not scaled by Time.deltaTime, so the T-rex moves 1
				// unit per frame. From the start positions, about 65.5 units apart, it takes about
				// 46 frames.
				TrexInGame.transform.position = TrexInGame.transform.position + _dir;
			}
			else
			{
				Etat = 1;
			}
			
		}
		
		if (Etat == 1)
		{
			ActiveGO(HUD, true);
			ControlLandevikInGame(true);
			ActiveCam("Main Camera");
			
			CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
			LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = true;
			
		}
	}
	
}
