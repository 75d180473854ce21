/*
 * Runs a cutscene as a state machine on Etat. Landevik walks to the camera and plays Recup, and
 * FumiParticule starts emitting. Next, the camera and the helicopter follow spline objects, with
 * the container riding beside the helicopter. Last, the children of PteroGpAttaque are scattered
 * around CagePteroAttaque and the main camera takes over. Because the state checks are separate
 * ifs, states 4 and 5 both finish within one Update.
 */
using UnityEngine;
using static InGame;

[System.Serializable]
public class Demo3 : MonoBehaviour
{
	public int Etat;
	public object myTimer;
	public Vector3 posLandevik;
	public Vector3 posCam;
	public Vector3 posHelico;
	/// <summary>
	/// Landevik's walk speed in units per second during state 0.
	/// </summary>
	public float _speed;
	
	void Awake()
	{
		Etat = 0;
		myTimer = 0;
		_speed = 5;
	}
	
	void Start()
	{
		LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = false;
		
		ActiveGO(HUD, false);
		ControlLandevikInGame(false);
		
		ActiveCam("Camera_Demo1");
		
		GameObject.Find("Camera_Demo1").transform.position = GameObject.Find("Trigger_2").transform.position;
		GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().enabled = false;
		
		GameObject.Find("Camera_Demo1").transform.LookAt(LandevikInGame.transform.position);
		// Landevik and the camera face each other, so the straight walk in state 0 heads to the
		// camera.
		LandevikInGame.transform.LookAt(GameObject.Find("Camera_Demo1").transform);
		
		LandevikInGame.GetComponent<Animation>().Stop();
		JouerAnim(LandevikInGame, "Run");
	}
	
	void Update()
	{
		if (Etat == 0)
		{
			posLandevik = LandevikInGame.transform.position;
			posCam = GameObject.Find("Camera_Demo1").transform.position;
			
			// The step is flattened to Landevik's height and scaled by Time.deltaTime. At speed 5
			// and 0.02 s per frame, Landevik moves 0.1 units per frame until within 10 units.
			if (abs(Vector3.Distance(posLandevik, posCam)) > 10)
			{
				
				Vector3 direction = new Vector3(posCam.x, posLandevik.y, posCam.z) - posLandevik;
				direction = Vector3.Normalize(direction);
				
				LandevikInGame.transform.position = LandevikInGame.transform.position + direction * (Time.deltaTime * _speed);
				
			}
			else
			{
				
				Vector3 direction = new Vector3(posCam.x, posLandevik.y, posCam.z) - posLandevik;
				direction = Vector3.Normalize(direction);
				
				JouerAnim(LandevikInGame, "Recup");
				
				myTimer = Time.time;
				// Places FumiParticule 2 units in front of Landevik, toward the camera; emission
				// starts a second later in state 1.
				GameObject.Find("FumiParticule").transform.position = LandevikInGame.transform.position + direction * 2;
				
				Etat = 1;
				
			}
		}
		
		// State 0 sets myTimer in the same frame, so this check first passes one full second
		// later.
		if (Etat == 1 && abs(Time.time - System.Convert.ToSingle(myTimer)) > 1)
		{
			
			JouerAnim(LandevikInGame, "Stand02");
			
			GameObject.Find("FumiParticule").GetComponent<EllipsoidParticleEmitter>().emit = true;
			
			myTimer = Time.time;
			
			Etat = 2;
		}
		
		if (Etat == 2 && abs(Time.time - System.Convert.ToSingle(myTimer)) > 3)
		{
			posLandevik = LandevikInGame.transform.position;
			posCam = GameObject.Find("Camera_Demo1").transform.position;
			posHelico = HelicoInGame.transform.position;
			
			
			GameObject.Find("Spline_CamDemo3").GetComponent<SplineController>().enabled = true;
			GameObject.Find("Spline_Helico2").GetComponent<SplineController>().enabled = true;
			
			GameObject.Find("Camera_Demo1").transform.position = new Vector3(653, 280, 1217);
			
			GameObject.Find("Camera_Demo1").transform.LookAt(LandevikInGame.transform.position);
			GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().enabled = true;
			
			myTimer = Time.time;
			Etat = 3;
		}
		
		if (Etat == 3)
		{
			GameObject.Find("Camera_Demo1").transform.position = GameObject.Find("Spline_CamDemo3").transform.position;
			HelicoInGame.transform.position = GameObject.Find("Spline_Helico2").transform.position;
			
			// The container keeps a fixed (4, 1, 3) offset from the helicopter, recomputed after
			// each helicopter move.
			ContainerInGame.transform.position = HelicoInGame.transform.position + new Vector3(4, 1, 3);
			
			// For the first 3 seconds the camera watches Landevik. After that it watches the
			// helicopter, which turns level to face Landevik.
			if (abs(Time.time - System.Convert.ToSingle(myTimer)) > 3)
			{
				posLandevik = LandevikInGame.transform.position;
				posCam = GameObject.Find("Camera_Demo1").transform.position;
				posHelico = HelicoInGame.transform.position;
				
				GameObject.Find("Camera_Demo1").transform.LookAt(HelicoInGame.transform.position);
				
				HelicoInGame.transform.LookAt(new Vector3(posLandevik.x, posHelico.y, posLandevik.z));
				
			}
			else
			{
				
				posLandevik = LandevikInGame.transform.position;
				posCam = GameObject.Find("Camera_Demo1").transform.position;
				
				GameObject.Find("Camera_Demo1").transform.LookAt(LandevikInGame.transform.position);
				
			}
			
			// Only the camera spline decides when the shot ends; the helicopter spline is not
			// checked.
			if (GameObject.Find("Spline_CamDemo3").GetComponent<SplineInterpolator>().IsStopped == true)
			{
				
				myTimer = Time.time;
				Etat = 4;
			}
			
		}
		
		if (Etat == 4)
		{
			
			HelicoInGame.transform.position = GameObject.Find("Spline_Helico2").transform.position;
			ContainerInGame.transform.position = HelicoInGame.transform.position + new Vector3(4, 1, 3);
			
			posCam = GameObject.Find("Camera_Demo1").transform.position;
			posHelico = HelicoInGame.transform.position;
			
			GameObject.Find("Camera_Demo1").transform.LookAt(HelicoInGame.transform.position);
			
			Etat = 5;
		}
		
		
		if (Etat == 5)
		{
			foreach(Transform ptero in ((GameObject)PteroGpAttaque).transform)
			{
				// The integer Random.Range excludes its maximum, so each axis gets a whole offset
				// from -20 to 19.
				Vector3 offset = new Vector3(Random.Range(-20, 20), Random.Range(-20, 20), Random.Range(-20, 20));
				
				ptero.position = CagePteroAttaque.transform.position + offset;
			}
			
			ActiveCam("Main Camera");
			ControlLandevikInGame(true);
			ActiveGO(HUD, true);
			
			Etat = 6;
			
			CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
			LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = true;
		}
		
	}
}
