/*
 * Drives the claw (Pince) through a lab puzzle. Each frame Update reads three inverted pad buttons
 * and a joystick that must swing between +1 and -1, then passes control to CheckNextStep and Move.
 * Move carries the claw forward along WayPoints until it reaches index 3, which sets ActualStep to
 * 0 and switches sideways travel to the Steps rail handled by CheckNextStep. The middle button
 * grabs a barrel found by a downward raycast or drops the held one, and GoingDown locks input
 * until an upward raycast sees the grabbed barrel. Static fields such as ActualStep, bActiveBarils
 * and iColor are shared with other scripts, and scene objects are found by tag or name in Start.
 */
using UnityEngine;

public class GamePinceScript : MonoBehaviour {
	
	
	GameObject Player;
	GameObject Pince;
	
	public GameObject[] WayPoints;
	public GameObject[] Steps;
	
	public float Speed;

	int ActualPoint = 0;
	
	bool MovingLeftStep;
	bool MovingRightStep;
	
	float Angle;
	
	/// <summary>
	/// -1 means the claw is still on the WayPoints track; 0 to 3 is its slot on the Steps rail,
	/// first set to 0 by Move when ActualPoint reaches 3.
	/// </summary>
	public static int ActualStep = -1;
	
	GameObject ObjectCatched;
	
	/// <summary>
	/// Static latch: while true, CheckNextStep copies the current left and right buttons into
	/// Stepleft and Stepright; it turns false once a step move starts, so the direction stays fixed
	/// until arrival.
	/// </summary>
	static bool ChangeValue = true;
	public static int iColor = -1;
	
	/// <summary>
	/// Set when a drop starts; it stops CheckNextStep from moving the claw and is cleared at the
	/// next grab attempt.
	/// </summary>
	bool isPutting = false;
	
	GameObject PinceCenter;
	bool WaitEnd = false;
	
	/// <summary>
	/// True from a successful grab until the upward raycast in Update hits the grabbed object;
	/// while true, Update skips all claw input and the joystick swing is ignored.
	/// </summary>
	bool GoingDown;
	
	bool playAnimation = false;
	
	float HelpTimer;
	
	/// <summary>
	/// One entry per rail slot, read by PinceScreen; a grab on slot s writes 0 at index 3 - s.
	/// </summary>
	public static int[] bActiveBarils;
	
	
	public Vector3 CameraPosLabo;
	
	public Texture2D Help;
	
	float oldSmoothCamera;
	
	public static bool PinceActive = true;
	public static bool ActivateTapis = true;
	public static bool DisplayHelp = true;
	
	/// <summary>
	/// Pressed state of the right, middle and left claw buttons, rebuilt each frame in Update.
	/// </summary>
	bool[] buttons;
	
	GameObject Laser;
	
	GameObject Joystick;
	
	public AudioClip finTonneaux;
	
	public AudioClip MusiqueDeFond;
	public AudioClip DinoEscape;
	
	bool PlayOneTime;
	
	public static bool beginHangarMusic;
	
	public AudioClip FermetureBaies;
	
	// Use this for initialization
	void Start () {

		Player = GameObject.FindGameObjectWithTag("Player");
		Pince = GameObject.FindGameObjectWithTag("Pince");
		PinceCenter = GameObject.FindGameObjectWithTag("BasDePince");
		
		// The array is static, so allocating it in Start clears any values left from an earlier
		// instance.
		bActiveBarils = new int[4];
		bActiveBarils[0] = 0;
		bActiveBarils[1] = 0;
		bActiveBarils[2] = 0;
		bActiveBarils[3] = 0;
		
		isEnd = false;
		
		buttons = new bool[3];
		buttons[0] = false;
		buttons[1] = false;
		buttons[2] = false;

		Laser = GameObject.Find("Mesh_Lazer");
		
		GameObject.Find("Salle_Machine_Dino").animation.Play("Begin");
		
		// The clip is only configured here; Update starts it once Explosion1 is active.
		audio.clip = MusiqueDeFond; //musique de fond du labo
		audio.volume = 0.4f;
		audio.loop = true;
		
		Joystick = GameObject.Find("J_Joy_Stick");

	}
	
	/// <summary>
	/// Handles one frame of claw travel along WayPoints, or a grab or drop, taking the first of
	/// buttons[0], buttons[2] and buttons[1] that is set.
	/// </summary>
	void Move()
	{
		// Unit vector from the next waypoint back to the current one; buttons[0] subtracts it to
		// go forward and buttons[2] adds it to go back.
		Vector3 DirStep = new Vector3(WayPoints[ActualPoint].transform.position.x - WayPoints[ActualPoint+1].transform.position.x,
		                                                          WayPoints[ActualPoint].transform.position.y - WayPoints[ActualPoint+1].transform.position.y,
		                                                          WayPoints[ActualPoint].transform.position.z - WayPoints[ActualPoint+1].transform.position.z);
		DirStep.Normalize();
		
		if(buttons[0] == true)
		{
			if(ActualPoint < 3)
			{
					Vector3 AngleUnderObject = new Vector3(WayPoints[ActualPoint].transform.position.x - WayPoints[ActualPoint+1].transform.position.x,
				                                                          WayPoints[ActualPoint].transform.position.y - WayPoints[ActualPoint+1].transform.position.y,
				                                                          WayPoints[ActualPoint].transform.position.z - WayPoints[ActualPoint+1].transform.position.z);
				
				Vector3 AngleAboveObject = new Vector3(WayPoints[ActualPoint+2].transform.position.x - WayPoints[ActualPoint+1].transform.position.x,
				                                                          WayPoints[ActualPoint+2].transform.position.y - WayPoints[ActualPoint+1].transform.position.y,
				                                                          WayPoints[ActualPoint+2].transform.position.z - WayPoints[ActualPoint+1].transform.position.z);
				
				// Only the segment from point 1 to point 2 turns the claw: tLerp rises 0.02 per
				// frame, reaching 1 after 50 frames, blending yaw from -90 to 180 minus the corner
				// angle at point 2; a right-angle corner gives 180 - 90 = 90 degrees.
				if(ActualPoint == 1)
				{
				tLerp = tLerp + 0.02f >=1 ? 1 : tLerp + 0.02f;
				Angle = Mathf.Lerp(-90,180-Vector3.Angle(AngleUnderObject,AngleAboveObject),tLerp);
				Pince.transform.rotation = Quaternion.Euler(0,Angle,0);	
				}
			
				Pince.transform.position = new Vector3(Pince.transform.position.x - DirStep.x*Speed*Time.deltaTime,
				                                              Pince.transform.position.y - DirStep.y*Speed*Time.deltaTime,
				                                              Pince.transform.position.z - DirStep.z*Speed*Time.deltaTime);		
				// Arrival is tested on X and Z only, within 0.25 units; the claw then snaps to the
				// waypoint, 14.9 units below it.
				Vector3 PincePosTMP = new Vector3(Pince.transform.position.x,0,Pince.transform.position.z);
				Vector3 WayPointTMP = new Vector3(WayPoints[ActualPoint+1].transform.position.x,0,WayPoints[ActualPoint+1].transform.position.z);
				
				
				if(Vector3.Distance(PincePosTMP, WayPointTMP) <= 0.25f)
				{
						Pince.transform.position = new Vector3(WayPoints[ActualPoint+1].transform.position.x,
						                                             WayPoints[ActualPoint+1].transform.position.y-14.9f,
						                                             WayPoints[ActualPoint+1].transform.position.z);
						if(ActualPoint < 3)
						ActualPoint++;
						// Reaching point 3 hands control to CheckNextStep by moving ActualStep
						// from -1 to 0.
						if(ActualPoint == 3)
						ActualStep = 0;
				}
			}
		}
		else if(buttons[2] == true)
		{
			
			// Going back along WayPoints is allowed only before the claw has entered the Steps
			// rail.
			if(ActualStep == -1)
			{
				
				Pince.transform.position = new Vector3(Pince.transform.position.x + DirStep.x*Speed*Time.deltaTime,
					                                      Pince.transform.position.y + DirStep.y*Speed*Time.deltaTime,
					                                      Pince.transform.position.z + DirStep.z*Speed*Time.deltaTime);

				Vector3 PincePosTMP = new Vector3(Pince.transform.position.x,0,Pince.transform.position.z);
				Vector3 WayPointTMP = new Vector3(WayPoints[ActualPoint].transform.position.x,0,WayPoints[ActualPoint].transform.position.z);
				

				// Overshooting waypoint 0 along Z snaps the claw back onto it.
				if(Pince.transform.position.z < WayPoints[0].transform.position.z)
				{
					Pince.transform.position = new Vector3(WayPoints[0].transform.position.x, WayPoints[0].transform.position.y-14.9f,WayPoints[0].transform.position.z);
				}
				
				if(ActualPoint != 0)
				{
					if(ActualPoint == 1)
					{
						Vector3 AngleUnderObject = new Vector3(WayPoints[ActualPoint].transform.position.x - WayPoints[ActualPoint+1].transform.position.x,
				                                                          WayPoints[ActualPoint].transform.position.y - WayPoints[ActualPoint+1].transform.position.y,
				                                                          WayPoints[ActualPoint].transform.position.z - WayPoints[ActualPoint+1].transform.position.z);
				
					Vector3 AngleAboveObject = new Vector3(WayPoints[ActualPoint+2].transform.position.x - WayPoints[ActualPoint+1].transform.position.x,
				                                                          WayPoints[ActualPoint+2].transform.position.y - WayPoints[ActualPoint+1].transform.position.y,
				                                                          WayPoints[ActualPoint+2].transform.position.z - WayPoints[ActualPoint+1].transform.position.z);
						// Mirrors the forward turn: tLerp falls 0.02 per frame back toward the -90
						// yaw.
						tLerp = tLerp - 0.02f <=0 ? 0 : tLerp - 0.02f;
						Angle = Mathf.Lerp(-90,180-Vector3.Angle(AngleUnderObject,AngleAboveObject),tLerp);
						Pince.transform.rotation = Quaternion.Euler(0,Angle,0);	
					
					}
						
						if(Vector3.Distance(PincePosTMP, WayPointTMP) <= 0.25f)
						{
							Pince.transform.position = new Vector3(WayPoints[ActualPoint].transform.position.x, WayPoints[ActualPoint].transform.position.y- 14.9f,WayPoints[ActualPoint].transform.position.z);
							if(ActualPoint > 0)
							ActualPoint--;
						}
				}
			}
		}
		// ATTRAPER OU LACHER
		else if(buttons[1] == true && MovingLeftStep == false && MovingRightStep == false)
		{
			// Grab or drop is refused while a step move is under way, because MovingLeftStep or
			// MovingRightStep is still set.
			playAnimation = true;
			
			if(ObjectCatched == null)
			{
				
				isPutting = false;
				
				// Tries layers 8 to 27 in turn with a ray cast straight down from 10 units above
				// the claw, up to 100 units; a hit on layer 8+i selects the object tagged
				// bidon(i+1), so layer 10 gives bidon3, and setting i to 200 ends the loop at the
				// first hit.
				for(int i = 0; i < 20; i++)
				{
					LayerMask layerMask = 1 << (8+i);
					
					Vector3 CastRay = new Vector3(Pince.transform.position.x, Pince.transform.position.y +10  , Pince.transform.position.z) ;
					
					
					Vector3 RayDir = new Vector3(0,-1,0);
					
					RaycastHit hit;
					
					if(Physics.Raycast(CastRay,RayDir,out hit,100,layerMask))
					{
						ObjectCatched = GameObject.FindWithTag("bidon"+(i+1));
						
						// Maps the instanced material name to iColor: Rouge 0, Jaune 1, Vert 2,
						// Bleu 3; any other name keeps the previous value.
						if(ObjectCatched.renderer.material.name == "mat_tono_Rouge (Instance)")
						{
							iColor = 0;
						}
						else if(ObjectCatched.renderer.material.name == "mat_tono_Bleu (Instance)")
						{
							iColor = 3;
						}
						else if(ObjectCatched.renderer.material.name == "mat_tono_Jaune (Instance)")
						{
							iColor = 1;
						}
						else if(ObjectCatched.renderer.material.name == "mat_tono_Vert (Instance)")
						{
							iColor = 2;
						}
						
						// On the rail, the slot under the claw is marked 0 for PinceScreen in
						// reverse order: ActualStep 0 writes index 3 and ActualStep 3 writes index
						// 0.
						if(ActualStep >= 0)
						bActiveBarils[3 - ActualStep] = 0;
						
						GoingDown = true;
						i = 200;
						
					}
				}
				
				// A miss plays the failed-grab animation; a hit plays the grab animation.
				if(ObjectCatched == null)
				{
					Pince.animation.Play("RatterTonneau");
					
				}
				else
				{
					Pince.animation.Play("Attraper");
					
				}
				
				
			}
			else
			{
				// With an object already held, the press becomes a drop, and isPutting then
				// freezes rail movement in CheckNextStep.
				Pince.animation.Play("Deposer");
				isPutting = true;
				
			}
		}


		
		
		
	}
	
	/// <summary>
	/// Moves the claw one slot along the Steps rail per latched press; it returns at once until
	/// Move has set ActualStep to 0 or more.
	/// </summary>
	void CheckNextStep()
	{
		Vector3 DirStep = Vector3.zero;
		if(ActualStep < 0) return;

		if(ChangeValue == true)
		{
			Stepleft = buttons[0];
			Stepright = buttons[2];
			if(Stepleft == true || Stepright == true)
			ChangeValue = false;
		}
		
		// The direction is the unit vector from slot s+1 back to slot s; at the last slot 3 the
		// vector of segment 2 to 3 is reused, so a right move from 3 still heads toward slot 2.
		if(ActualStep < 3)
		{
			DirStep = new Vector3(Steps[ActualStep].transform.position.x - Steps[ActualStep+1].transform.position.x,
			                                                          Steps[ActualStep].transform.position.y - Steps[ActualStep+1].transform.position.y,
			                                                          Steps[ActualStep].transform.position.z - Steps[ActualStep+1].transform.position.z);
			DirStep.Normalize();	
		}
		else
		{
			DirStep = new Vector3(Steps[ActualStep-1].transform.position.x - Steps[ActualStep].transform.position.x,
			                                                          Steps[ActualStep-1].transform.position.y - Steps[ActualStep].transform.position.y,
			                                                          Steps[ActualStep-1].transform.position.z - Steps[ActualStep].transform.position.z);
			DirStep.Normalize();
		}
		
		// Left walks to slot s+1 and right to slot s-1, each blocked at the rail end and during a
		// drop; arrival within 0.25 units on X and Z snaps 14.9 below the slot and reopens the
		// latch.
		if(Stepleft == true && ActualStep < 3 && isPutting == false)
		{
			Pince.transform.position = new Vector3(Pince.transform.position.x - DirStep.x*Speed*Time.deltaTime,
				                                              Pince.transform.position.y - DirStep.y*Speed*Time.deltaTime,
				                                              Pince.transform.position.z - DirStep.z*Speed*Time.deltaTime);		
			Vector3 PincePosTMP = new Vector3(Pince.transform.position.x,0,Pince.transform.position.z);
			Vector3 WayPointTMP = new Vector3(Steps[ActualStep+1].transform.position.x,0,Steps[ActualStep+1].transform.position.z);
			
				MovingLeftStep = true;
			
			if(Vector3.Distance(PincePosTMP, WayPointTMP) <= 0.25f)
			{
					MovingLeftStep = false;
					Pince.transform.position = new Vector3(Steps[ActualStep+1].transform.position.x,
					                                             Steps[ActualStep+1].transform.position.y-14.9f,
					                                             Steps[ActualStep+1].transform.position.z);
					if(ActualStep < 3)
					ActualStep++;
					
					ChangeValue = true;
				
				
			}

		}
		else if(Stepright == true && ActualStep > 0 && isPutting == false)
		{
			Pince.transform.position = new Vector3(Pince.transform.position.x + DirStep.x*Speed*Time.deltaTime,
					                                      Pince.transform.position.y + DirStep.y*Speed*Time.deltaTime,
					                                      Pince.transform.position.z + DirStep.z*Speed*Time.deltaTime);
			Vector3 PincePosTMP = new Vector3(Pince.transform.position.x,0,Pince.transform.position.z);
			Vector3 WayPointTMP = new Vector3(Steps[ActualStep-1].transform.position.x,0,Steps[ActualStep-1].transform.position.z);
			
				MovingRightStep = true;
			
			if(Vector3.Distance(PincePosTMP, WayPointTMP) <= 0.25f)
			{
					MovingRightStep = false;
					Pince.transform.position = new Vector3(Steps[ActualStep-1].transform.position.x, Steps[ActualStep-1].transform.position.y-14.9f,Steps[ActualStep-1].transform.position.z);
					if(ActualStep > 0)
					ActualStep--;
					ChangeValue = true;
			}
		}
		else
		{
			// With no move active, the latch is reopened so the next press picks a new direction.
			ChangeValue = true;
		}
		
	}
	
	bool left = false;
	bool right = false;
	
	float tLerp;
	
	bool joyUp = true;
	bool joyDown;
	
	bool Stepleft;
	bool Stepright;
	
	bool isEnd;
	
	
	// Update is called once per frame
	void Update () {
		
		// Clears the shared voix flag that RotateGiro raises every 20 seconds.
		if(RotateGiro.voix)
		{
			RotateGiro.voix = false;
		}
		
		// Pad input is enabled only after the radio text has finished.
		if(RadioGamePad.TexteFinished == true)
		{	

			InputPad.EnableInput = true;
			
		}
		else
		{
			InputPad.EnableInput = false;
		}
		
		// At the last rail slot with Explosion1 active, the radio text is reset and Information
		// rises by one on every frame the condition holds; the dialog starts only on the frame it
		// equals 1.
		if(ActualStep == 3 && Explosion1.active == true)
		{
			RadioGamePad.TexteFinished = false;
			if(RadioGamePad.Information == 1)
			{
				PJDialog_Start("DAMESIN_COMBAT_COUCLOIR",0);
			}
			RadioGamePad.Information++;	
			
		}
		
		if(ActualStep == 1 && Explosion2.active == true)
		{	
			MonarioDenis.weaponEquiped = true;
		}
		
		if(Explosion1.active == true && beginHangarMusic == false && Explosion2.active == false)
		{
			if(Mouse.mouseDown == false)
			audio.Play();
		}
		
		// While Explosion2 is active the object named Joy_Stick has its collider disabled;
		// otherwise it is enabled again.
		if(Explosion2.active == true)
		{
			if(Mouse.mouseDown == false)
			audio.clip = DinoEscape;
			audio.pitch = 1.3f;
			
			GameObject.Find("Joy_Stick").collider.enabled = false;
		}
		else
		{
			GameObject.Find("Joy_Stick").collider.enabled = true;
		}
		
		
		if(ActualStep >= 3)
		{
			isEnd = true;
		}
		
		if(Input.GetKeyDown(KeyCode.F1))
		{
			DisplayHelp = true;
		}
		
		if(Explosion1.active == true)
		{
			Laser.renderer.enabled = true;
		}
		
		// Claw input is read only while Tapis.002 has a Y rotation of exactly 0; any other value
		// plays Desactivation on the claw each frame.
		if(ActivateTapis == true)
		{
			if(GameObject.Find("Tapis.002").transform.rotation.eulerAngles.y == 0)
			{
				// The GetButton results are inverted, so a button counts as pressed when
				// InputManager returns false.
				buttons[0] = !InputManager.GetButton("IA_droite_Pince");
			
				buttons[1] = !InputManager.GetButton("IA_mid_pince");
		
				buttons[2] = !InputManager.GetButton("IA_gauche_Pince");
				
				// The joystick must alternate: +1 is accepted only after -1, or at the start since
				// joyUp begins true, and -1 only after +1; each accepted swing sets buttons[0] for
				// this frame, so rocking the stick moves the claw forward.
				if(InputManager.GetAxis("IA_Joystick")!=0)
				{
					if(DisplayHelp == true)
					{
						DisplayHelp = false;
					}
						
					if(joyUp == true && InputManager.GetAxis("IA_Joystick") == 1 &&  GoingDown == false)
					{
						
						
						buttons[0] = !InputManager.GetButton("IA_droite_Pince");
			
						buttons[1] = !InputManager.GetButton("IA_mid_pince");
		
						buttons[2] = !InputManager.GetButton("IA_gauche_Pince");
						
						buttons[0] = true;
						joyUp = false;
						joyDown = true;
					}
					
					if(joyDown == true && InputManager.GetAxis("IA_Joystick") == -1 &&  GoingDown == false)
					{
						
						
						buttons[0] = !InputManager.GetButton("IA_droite_Pince");
			
						buttons[1] = !InputManager.GetButton("IA_mid_pince");
		
						buttons[2] = !InputManager.GetButton("IA_gauche_Pince");
						
						buttons[0] = true;
						joyUp = true;
						joyDown = false;
					}
					
				}
			
				
				// Movement also needs no barrel descent in progress, PinceActive true and
				// MonarioDenis.canvious false.
				if(GoingDown == false && PinceActive == true && MonarioDenis.canvious == false)
				{
				
				if(buttons[0] == true || buttons[1] == true || buttons[2] == true)
				{
					if(DisplayHelp == true)
					{
						DisplayHelp = false;
					}
				}

				
				if(InputManager.GetButtonDown("IA_droite_Pince"))
				{
					InputManager.SetButtonState("IA_droite_Pince",true);
					
				}
				if(InputManager.GetButtonDown("IA_mid_pince"))
				{
					InputManager.SetButtonState("IA_mid_pince",true);
					
				}
				if(InputManager.GetButtonDown("IA_gauche_Pince"))
				{
					InputManager.SetButtonState("IA_gauche_Pince",true);
					
				}
				
				
				// Left or right goes through CheckNextStep before Move, so both see the same
				// buttons this frame; with neither pressed the latch is reopened.
				if(buttons[0] == true || buttons[2] == true)
				CheckNextStep();
				else
				{
				ChangeValue = true;
				}
				
				if(buttons[0] == true || buttons[2] == true || buttons[1] == true)
				{
					Move();
				}
				else
				{
					// With no button pressed, the movement flags read by PinceAudio_Script are
					// cleared so its loop stops.
					PinceAudio_Script.isMovingLeft = false;
					PinceAudio_Script.isMovingRight = false;
				}
				}
			}
			else
			{
				Pince.animation.Play("Desactivation");
			}
		}
		
		// After a grab, a ray cast upward from 1 unit above the claw checks each frame for the
		// grabbed object by name; a hit ends GoingDown, restoring input, and plays finTonneaux.
		if(GoingDown == true)
		{
			Vector3 up = PinceCenter.transform.TransformDirection(Vector3.up);
	    	RaycastHit hit;
			
			
			Vector3 CastRay = new Vector3(Pince.transform.position.x, Pince.transform.position.y +1  , Pince.transform.position.z) ;
					
			
			Vector3 RayDir = new Vector3(0,1,0);
					
		    if (Physics.Raycast(CastRay, RayDir,out hit))
		    {
		        if(hit.collider.gameObject.name == ObjectCatched.name)
				{
					InputManager.SetButtonState("",false);
					GoingDown = false;
					
					audio.PlayOneShot(finTonneaux);
				}
			}
		}
		
		// Turning the claw off drops the reference to the held object.
		if(PinceActive == false)
		{
			ObjectCatched = null;	
		}
		
	}
	
	/// <summary>
	/// Starts a dialog only when none is active; the call ID and index are written into
	/// RadioGamePad statics before PJDialog_Activate is called on the GestionPJ component.
	/// </summary>
	void PJDialog_Start(string _PJDialog_CallID, int _PJDialog_Index)
	{
		
		if(PJDialog_Ennemy.PJDialog_Active == false)
		{
			RadioGamePad.PJDialog_CallID = _PJDialog_CallID;
			RadioGamePad.PJDialog_ListDialogIndex = _PJDialog_Index;
			GameObject.Find("GestionPJ").GetComponent<PJDialog_Ennemy>().PJDialog_Activate();
		}
	}
}
