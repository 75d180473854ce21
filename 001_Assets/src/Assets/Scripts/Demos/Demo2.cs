/*
 * Runs a cutscene as a per-frame state machine on Etat. The camera follows a spline around the
 * T-rex, then the T-rex walks and runs and roars, the camera moves to Landevik, two texts are
 * stepped through with Return, the camera moves to the BBTrex, and the main camera takes over
 * again. The state checks are separate ifs, not else-ifs, so when a block sets the next state,
 * that next block also runs in the same Update. Waits compare Time.time with myTimer, a boxed
 * float read back through Convert.ToSingle.
 */
using UnityEngine;
using static InGame;

[System.Serializable]
public class Demo2 : MonoBehaviour
{
	/// <summary>
	/// Cutscene step from 0 to 11, only ever increased. At 11 no block matches, so only the calls
	/// at the top of Update keep running.
	/// </summary>
	public int Etat;
	public Vector3 posC;
	public Vector3 posTr;
	public Vector3 posCam;
	/// <summary>
	/// Starts as the int 0 and later holds a float from Time.time; Convert.ToSingle accepts both.
	/// </summary>
	public object myTimer;
	
	void Awake()
	{
		Etat = 0;
		myTimer = 0;
	}
	
	void Start()
	{
		
		LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = false;
		
		posC = CageInGame.transform.position;
		posTr = TrexInGame.transform.position;
		
		ActiveGO(HUD, false);
		ControlLandevikInGame(false);
		ActiveCam("Camera_Demo1");
		
		GameObject.Find("Spline_CamDemo2").GetComponent<SplineController>().enabled = true;
		GameObject.Find("Camera_Demo1").transform.position = GameObject.Find("Spline_CamDemo2").transform.position;
		GameObject.Find("Camera_Demo1").transform.LookAt(TrexInGame.transform);
		
		
		posCam = GameObject.Find("Camera_Demo1").transform.position;
	}
	
	void Update()
	{
		
		Cage2D(CageBBInGame, BBTrexInGame);
		
		// The cage call for the T-rex runs here from state 7 on and inside the state 0 block, so
		// states 1 to 6 skip it.
		if (Etat >= 7)
			Cage2D(CageInGame, TrexInGame);
		
		HelicoSpotFollow(TrexInGame);
		
		if (Etat == 0)
		{
			Cage2D(CageInGame, TrexInGame);
			// The camera copies the spline object's position until the spline stops; after that,
			// GOInfo on the camera drives it instead.
			if (GameObject.Find("Spline_CamDemo2").GetComponent<SplineInterpolator>().IsStopped == false)
			{
				GameObject.Find("Camera_Demo1").transform.position = GameObject.Find("Spline_CamDemo2").transform.position;
				GameObject.Find("Camera_Demo1").transform.LookAt(TrexInGame.transform);
			}
			else
			{
				
				posC = CageInGame.transform.position;
				posTr = TrexInGame.transform.position;
				posCam = GameObject.Find("Camera_Demo1").transform.position;
				
				GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().enabled = true;
				// The aim point is 8 above and 5 ahead in z of the T-rex. With the T-rex at (100,
				// 0, 200) and the camera at (100, 8, 150), the vector is (0, 0, 55).
				GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().m_LookDirection = new Vector3(posTr.x, posTr.y + 8f, posTr.z + 5f) - posCam;
				GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().m_Direction = new Vector3(posTr.x, posTr.y + 8f, posTr.z + 5f) - posCam;
				
				Etat = 1;
			}
		}
		
		if (Etat == 1)
		{
			posC = CageInGame.transform.position;
			posTr = TrexInGame.transform.position;
			
			// The target uses the T-rex's own height, so the direction to the cage has no vertical
			// part.
			ChangeDirection(TrexInGame, new Vector3(posC.x, posTr.y, posC.z) - posTr);
			
			Etat = 2;
		}
		
		if (Etat == 2)
		{
			posC = CageInGame.transform.position;
			posTr = TrexInGame.transform.position;
			posCam = GameObject.Find("Camera_Demo1").transform.position;
			
			// The T-rex moves along its current direction until it is under 20 units from the
			// cage, then turns level toward the camera for state 3.
			if (abs(Vector3.Distance(posC, posTr)) < 20)
			{
				Etat = 3;
				
				ChangeDirection(TrexInGame, new Vector3(posCam.x, posTr.y, posCam.z) - posTr);
			}
			else
				
				AutoMove(TrexInGame, Vector3.Normalize((Vector3)GetDirection(TrexInGame)));
		}
		
		if (Etat == 3)
		{
			
			posC = CageInGame.transform.position;
			posTr = TrexInGame.transform.position;
			posCam = GameObject.Find("Camera_Demo1").transform.position;
			
			JouerAnim(TrexInGame, "Course");
			SetSpeed(TrexInGame, 25);
			
			// Runs at speed 25 until within 28 units of the camera, while the camera's direction
			// keeps tracking the raised point above the T-rex.
			if (abs(Vector3.Distance(posCam, posTr)) < 28)
			{
				Etat = 4;
			}
			else
			{
				AutoMove(TrexInGame, Vector3.Normalize((Vector3)GetDirection(TrexInGame)));
				GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().m_Direction = new Vector3(posTr.x, posTr.y + 8f, posTr.z + 5f) - posCam;
			}
		}
		
		if (Etat == 4)
		{
			
			posC = CageInGame.transform.position;
			posTr = TrexInGame.transform.position;
			posCam = GameObject.Find("Camera_Demo1").transform.position;
			
			LandevikInGame.transform.position = new Vector3(548, 102, 895);
			
			TrexInGame.GetComponent<AudioSource>().Play();
			PlaySound("SourceCriTRex", ListenerInGame, ListenerInGame, 4);
			
			JouerAnim(TrexInGame, "Cri");
			
			// State 5 runs this same frame, but its check sees a difference of 0, so the 3-second
			// wait starts here.
			myTimer = Time.time;
			Etat = 5;
		}
		
		if (Etat == 5)
		{
			if (abs(Time.time - System.Convert.ToSingle(myTimer)) > 3f)
			{
				
				Vector3 posCurrentLandevik = LandevikInGame.transform.position;
				posCam = GameObject.Find("Camera_Demo1").transform.position;
				
				Etat = 6;
				
				GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().m_Direction = new Vector3(posCurrentLandevik.x, posCurrentLandevik.y, posCurrentLandevik.z) - posCam;
				JouerAnim(LandevikInGame, "SortieArme");
				
				myTimer = Time.time;
				
				GameObject.Find("Landevik").GetComponent<Animation>().PlayQueued("Stand02");
				
				SetSpeed(GameObject.Find("Camera_Demo1"), 20);
				
			}
		}
		
		if (Etat == 6)
		{
			
			Vector3 posCurrentLandevik = LandevikInGame.transform.position;
			posCam = GameObject.Find("Camera_Demo1").transform.position;
			
			// myTimer was reset in state 5, so Landevik's animation is stopped once 1.5 seconds
			// have passed, and again on every later frame of states 6 and 7.
			if (abs(Time.time - System.Convert.ToSingle(myTimer)) > 1.5f)
				LandevikInGame.GetComponent<Animation>().Stop();
			
			if (abs(Vector3.Distance(posCam, posCurrentLandevik)) < 10)
			{
				Etat = 7;
				
				SetSpeed(TrexInGame, 15);
				JouerAnim(TrexInGame, "Marche");
			}
			else
				AutoMove(GameObject.Find("Camera_Demo1"), Vector3.Normalize((Vector3)GetDirection(GameObject.Find("Camera_Demo1"))));
			
		}
		
		if (Etat == 7)
		{
			
			
			if (abs(Time.time - System.Convert.ToSingle(myTimer)) > 1.5f)
				LandevikInGame.GetComponent<Animation>().Stop();
			
			ShowText("Text_2");
			
			if (Input.GetKeyDown(KeyCode.Return))
			{
				Etat = 8;
				
				myTimer = Time.time;
			}
		}
		
		if (Etat == 8)
		{
			
			ShowText("Text_3");
			
			Vector3 posBBT = BBTrexInGame.transform.position;
			posCam = GameObject.Find("Camera_Demo1").transform.position;
			
			// State 7 switches to 8 in the same frame as the Return press, while GetKeyDown is
			// still true; the 1-second guard keeps that single press from also skipping Text_3.
			if (Input.GetKeyDown(KeyCode.Return) && abs(Time.time - System.Convert.ToSingle(myTimer)) > 1)
			{
				GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().m_Direction = new Vector3(posBBT.x, posCam.y, posBBT.z) - posCam;
				CleanText();
				
				Etat = 9;
			}
		}
		
		if (Etat == 9)
		{
			
			if (abs(Vector3.Distance(GameObject.Find("Camera_Demo1").transform.position, BBTrexInGame.transform.position)) > 15)
			{
				AutoMove(GameObject.Find("Camera_Demo1"), Vector3.Normalize((Vector3)GetDirection(GameObject.Find("Camera_Demo1"))));
				
				Vector3 posBBT = BBTrexInGame.transform.position;
				posCam = GameObject.Find("Camera_Demo1").transform.position;
				
				GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().m_Direction = new Vector3(posBBT.x, posCam.y, posBBT.z) - posCam;
			}
			else
			{
				
				JouerAnim(LandevikInGame, "Stand02");
				Etat = 10;
			}
		}
		if (Etat == 10)
		{
			// State 11 matches no block, so this hand-back and the counter reset run once.
			ActiveCam("Main Camera");
			ControlLandevikInGame(true);
			ActiveGO(HUD, true);
			
			Etat = 11;
			
			CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
			LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = true;
			
		}
		
		
	}
}
