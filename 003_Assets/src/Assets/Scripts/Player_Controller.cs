/*
 * Moves and animates the player character each frame through its CharacterController. When CanMove
 * is set, the Z, S, Q and D keys build a local move vector, and a speed is chosen from Control,
 * Shift and a fatigue meter; constant gravity is added. When AutoAnimation is set, the same input
 * picks a PlayerStat value, which AnimationPLayer turns into a named clip unless StopAnimation is
 * set. Footstep audio plays while a locomotion clip runs, with its pitch set by the keys held and
 * its clip by the ground below. Update runs movement first, then animation, then audio, and the
 * static flags let other scripts freeze or take over the character.
 */
using UnityEngine;

public class Player_Controller : MonoBehaviour {
	/// <summary>
	/// Each value is mapped to one clip name in AnimationPLayer, and several names differ from the
	/// value: PCsuc plays "PCsucces", Door plays "Porte", BarreSuc plays "BarreSec", the QTE values
	/// play "QTE1_" clips, and QTE_End plays "QTE1_Echec".
	/// </summary>
	public enum PlayerStat
	{
		Stand01, // Stand
		Stand02, // Stand2
		Stand03, // Stand3
		Stand04, // Stand regarde BC derriere
		Stand05, // Stand lacet chaussure
		Stand06, // Stand tete en gore
		Walk,
		Run,
		SpeedRun,
		BackWalk,
		RightWalk,
		LeftWalk,
		PCsuc, // Animation PC succes
		PCfail, // Animation PC echec
		Door, // Animation ouvrire de la porte
		Pousse,
		Barre,
		BarreSuc,
		QTE_Course,
		QTE_Stand1,
		QTE_Remonter1,
		QTE_Chute1,
		QTE_Stand2,
		QTE_Remonter2,
		QTE_End,
		Joy_Stand,
		Joy_Droite,
		Joy_StandDroite,
		Joy_Gauche,
		Joy_StandGauche,
		Joy_Haut,
		Joy_StandHaut,
		Joy_Bas,
		Joy_StandBas,
		Jump, // on'attrape une echelle
		InAir, //  en l'air
		EnJump,
		Recup, //l'habillage
		Tree, // Arbre
		Swim, // Idle sous l'eau
		Nage // En avant
	}
	// Player stats //
	CharacterController Controller;
	/// <summary>
	/// Static, so one flag covers every instance. When it is false, Update skips MouvementPlayer
	/// entirely, which also stops gravity and automatic animation, and AudioController stops the
	/// footsteps.
	/// </summary>
	public static bool CanMove = true;
	/// <summary>
	/// This value is subtracted from Move.y every frame and never accumulated, so the character
	/// falls at a constant 40 units per second rather than accelerating.
	/// </summary>
	private const float gravity = 40.0f;
	/// <summary>
	/// Stamina drains 2 per second while Z and LeftShift are held, and refills 0.5 per second
	/// otherwise, capped at MaxFatigue. The check comes before the subtraction, so it can dip just
	/// below zero by one frame's drain.
	/// </summary>
	public float Fatigue = 0f;
	
	public float WalkSpeed = 1f;
	public float RunSpeed = 3f;
	public float SprintSpeed = 10f;
	public float RightSpeed = 1;
	public float BackSpeed = 1f;
	public float SpeedTurn = 1f;
	
	public bool IsJess = true;
	public float MaxFatigue = 25f;
	
	/// <summary>
	/// This is written by MouvementPlayer only while AutoAnimation is true; otherwise other scripts
	/// can set it. AnimationPLayer reads it every frame.
	/// </summary>
	public static PlayerStat PlayerStatAnim;
	
	public bool AudioInLaboratoire = false;
	
	/// <summary>
	/// Holds the tag of the last laboratory surface, so the footstep clip is reassigned only when
	/// that tag changes.
	/// </summary>
	string SoundType = "Untagged";
	
	static Quaternion Rotation;
	
	public static bool AutoAnimation;
	
	bool IsJump = false;
	float TimeJump = 0;
	/// <summary>
	/// Idle variety timer: once NextTimeStand seconds have passed since TimeStand, StandType is
	/// re-rolled in 0–9. Values 0–4 pick Stand02 to Stand06, and 5–9 fall to Stand01, so Stand01
	/// comes up about half the time.
	/// </summary>
	float TimeStand = 0;
	float NextTimeStand = 0;
	int StandType = 0;
	
	public AudioClip Beton;
	public AudioClip Metal;
	public AudioClip Sable;
	public AudioClip Eau;

	/// <summary>
	/// When true, Update skips AnimationPLayer, so whatever clip was last started keeps playing.
	/// </summary>
	public static bool StopAnimation = false;
	
	
	
	
	
	public Player_Controller ()
    {
    }

	
	
	
	// Use this for initialization
	void Start () {
		Controller = (CharacterController)GetComponent("CharacterController");
		// Loop is set as the default wrap mode, so locomotion and idle clips repeat for as long as
		// the state holds.
		animation.wrapMode = WrapMode.Loop;
		PlayerStatAnim = PlayerStat.Stand01;
		Fatigue = MaxFatigue;
		AutoAnimation = true;
		TimeStand = Time.time;
		// The first idle re-roll comes after 30 seconds; after that, each chosen stand sets its
		// own delay.
		NextTimeStand = 30;
		StopAnimation = false;
	}
	
	void AudioController()
	{
		// Footsteps sound only while one of the six locomotion clips plays. Play is called only
		// when the source is silent, so the sound is not restarted every frame.
		if(animation.IsPlaying("Walk") || animation.IsPlaying("Run") || animation.IsPlaying("SpeedRun") || animation.IsPlaying("BackWalk") || animation.IsPlaying("RightWalk") || animation.IsPlaying("LeftWalk"))
		{
			if(!audio.isPlaying )
			{
				audio.Play();
			}
			
		}
		else
		{
			audio.Stop();
		}
		
		// Pitch is 1.0 with Control, 1.5 with Shift, and 1.3 otherwise. The 0.1 fatigue threshold
		// matches the sprint check in MouvementPlayer.
		if(Input.GetKey(KeyCode.LeftControl) && Fatigue > 0.1f)
		{
			audio.pitch = 1.0f;
		}
		else if(Input.GetKey(KeyCode.LeftShift) && Fatigue > 0.1f)
		{
			audio.pitch = 1.5f;
		}
		else
		{
			audio.pitch = 1.3f;
		}
		
		
		
		RaycastHit hit;
		if(AudioInLaboratoire)
		{
		
		// In laboratory mode this casts 2 units down from the position and ignores untagged hits.
		// A tag other than Metal or Beton is still recorded, but leaves the clip unchanged.
		if (Physics.Raycast(transform.position, -Vector3.up, out hit, 2))
		{
			if (SoundType != hit.collider.tag && hit.collider.tag != "Untagged")
			{
				switch(hit.collider.tag)
				{
				case "Metal":
					audio.clip = Metal;
					break;
				case "Beton":
					audio.clip = Beton;
					break;
				}

				SoundType = hit.collider.tag;
			}
		}
		}
		else if(IsJess)
		{
		// Outdoors the ray starts 2 units up and reaches 2 units down. An object named "RIVIERE"
		// selects the water clip, while any other hit, or no hit, selects sand. An unassigned clip
		// leaves the current one in place.
		if (Physics.Raycast(transform.position + Vector3.up*2, -Vector3.up, out hit, 2))
		{
			if(hit.transform.gameObject.name == "RIVIERE")
			{
				if(Eau)
				audio.clip = Eau;
			}
			else if(Sable)
				audio.clip = Sable;
		}
		else
		{
			if(Sable)
			audio.clip = Sable;
		}
		}
		
		// Comes last so it overrides any Play started earlier in this call.
		if(!CanMove)
		{
			audio.Stop();
		}
		
		
	}
	
	public void ShowPlayer()
	{
		// Deactivating the GameObject also stops this script's Update, so only another script can
		// show the player again.
		gameObject.active = true;
		transform.gameObject.active = true;
	}
	public void HidePlayer()
	{
		gameObject.active = false;
		transform.gameObject.active = false;
	}
	
	//Transforme la rotation du perso (Quaternion) en un vecteur3 de rotation reconaisable 
	Vector3 VectorDirectionByQuaternion()
   	{
		// Builds the rotation matrix of the player's quaternion and returns its third column,
		// which is the rotated local Z axis. For example, the identity rotation (0,0,0,1) gives
		// (0,0,1).
		float[] matrix = new float[16];
		
		float xx = transform.rotation.x * transform.rotation.x;
		float xy = transform.rotation.x * transform.rotation.y;
		float xz = transform.rotation.x * transform.rotation.z;
		float xw = transform.rotation.x * transform.rotation.w;
		
		float yy = transform.rotation.y * transform.rotation.y;
		float yz = transform.rotation.y * transform.rotation.z;
		float yw = transform.rotation.y * transform.rotation.w;
		
		float zz = transform.rotation.z * transform.rotation.z;
		float zw = transform.rotation.z * transform.rotation.w;
		
		matrix[0]  = 1 - 2 * ( yy + zz );
		matrix[1]  =     2 * ( xy - zw );
		matrix[2]  =     2 * ( xz + yw );
		
		matrix[4]  =     2 * ( xy + zw );
		matrix[5]  = 1 - 2 * ( xx + zz );
		matrix[6]  =     2 * ( yz - xw );
		
		matrix[8]  =     2 * ( xz - yw );
		matrix[9]  =     2 * ( yz + xw );
		matrix[10] = 1 - 2 * ( xx + yy );
		
		matrix[3]  = matrix[7] = matrix[11] = matrix[12] = matrix[13] = matrix[14] = 0;
		matrix[15] = 1;
		
		return new Vector3(matrix[2],matrix[6],matrix[10]);
   	}
	// Deconne des action reconaisable pour le moteur d'animation.
	void AnimationPLayer()
	{
		// Most states CrossFade, blending from the current clip. The Joy_ directional states, all
		// but Joy_Stand, use Play and switch at once. This runs every frame with the current
		// state.
		switch(PlayerStatAnim)
		{
			case PlayerStat.Stand01:
			(animation).CrossFade("Stand01");
			break;
			
			case PlayerStat.Stand02:
			(animation).CrossFade("Stand02");
			break;
			
			case PlayerStat.Stand03:
			(animation).CrossFade("Stand03");
			break;
			
			case PlayerStat.Stand04:
			(animation).CrossFade("Stand04");
			break;
			
			case PlayerStat.Stand05:
			(animation).CrossFade("Stand05");
			break;
			
			case PlayerStat.Stand06:
			(animation).CrossFade("Stand06");
			break;
			
			case PlayerStat.Walk:
			(animation).CrossFade("Walk");
			break;
			
			case PlayerStat.Run:
			(animation).CrossFade("Run");
			break;
			
			case PlayerStat.SpeedRun:
			(animation).CrossFade("SpeedRun");
			break;
			
			case PlayerStat.BackWalk:
			(animation).CrossFade("BackWalk");
			break;
			
			case PlayerStat.RightWalk:
			(animation).CrossFade("RightWalk");
			break;
			
			case PlayerStat.LeftWalk:
			(animation).CrossFade("LeftWalk");
			break;
			
			case PlayerStat.PCsuc:
			(animation).CrossFade("PCsucces");
			break;
			
			case PlayerStat.PCfail:
			(animation).CrossFade("PCfail");
			break;
			
			case PlayerStat.Door:
			(animation).CrossFade("Porte");
			break;
			
			case PlayerStat.Pousse:
			(animation).CrossFade("Pousse");
			break;
			
			case PlayerStat.Barre:
			(animation).CrossFade("Barre");
			break;
			
			case PlayerStat.BarreSuc:
			(animation).CrossFade("BarreSec");
			break;
			
			case PlayerStat.Jump:
			(animation).CrossFade("Jump");
			break;
			
			case PlayerStat.InAir:
			(animation).CrossFade("InAir");
			break;
			
			case PlayerStat.EnJump:
			(animation).CrossFade("EnJump");
			break;
			
			case PlayerStat.Recup:
			(animation).CrossFade("Recup");
			break;
			
			case PlayerStat.Tree:
			(animation).CrossFade("Tree");
			break;
			
			case PlayerStat.Swim:
			(animation).CrossFade("Swim");
			break;
			
			case PlayerStat.Nage:
			(animation).CrossFade("Nage");
			break;
			
			case PlayerStat.QTE_Course:
			(animation).CrossFade("QTE1_Course");
			break;
			
			case PlayerStat.QTE_Stand1:
			(animation).CrossFade("QTE1_Stand1");
			break;
			
			case PlayerStat.QTE_Remonter1:
			(animation).CrossFade("QTE1_Remonter1");
			break;
			
			case PlayerStat.QTE_Chute1:
			(animation).CrossFade("QTE1_Chute1");
			break;
			
			case PlayerStat.QTE_Stand2:
			(animation).CrossFade("QTE1_Stand2");
			break;
			
			case PlayerStat.QTE_Remonter2:
			(animation).CrossFade("QTE1_Remonter2");
			break;
			
			case PlayerStat.QTE_End:
			(animation).CrossFade("QTE1_Echec");
			break;
			
			case PlayerStat.Joy_Stand:
			(animation).CrossFade("Joy_Stand");
			break;
			
			case PlayerStat.Joy_Droite:
			(animation).Play("Joy_Droite");
			break;
			
			case PlayerStat.Joy_StandDroite:
			(animation).Play("Joy_StandDroite");
			break;
			
			case PlayerStat.Joy_Gauche:
			(animation).Play("Joy_Gauche");
			break;
			
			case PlayerStat.Joy_StandGauche:
			(animation).Play("Joy_StandGauche");
			break;
			
			case PlayerStat.Joy_Haut:
			(animation).Play("Joy_Haut");
			break;
			
			case PlayerStat.Joy_StandHaut:
			(animation).Play("Joy_StandHaut");
			break;
			
			case PlayerStat.Joy_Bas:
			(animation).Play("Joy_Bas");
			break;
			
			case PlayerStat.Joy_StandBas:
			(animation).Play("Joy_StandBas");
			break;
		}
		
	}
	// control des touches du clavier
	void MouvementPlayer()
	{
		float MouvRow  = 0f;
		float MouvStraight = 0f;
		// Fatigue is updated before the keys are read, so this frame's sprint check already sees
		// the new value.
		if(Input.GetKey(KeyCode.Z) && Input.GetKey(KeyCode.LeftShift) && Fatigue > 0)
		{
			Fatigue -= 2 * Time.deltaTime;
		}
		else
		{
			Fatigue += 0.5f * Time.deltaTime;
			if(Fatigue >= MaxFatigue)
			{
				Fatigue = MaxFatigue;
			}
		}
		
		// Escape loads the "scMenu" scene straight from inside the movement code.
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("scMenu");
		}
		// Z takes priority over S, and Q over D, so each axis is always -1, 0 or 1.
		if(Input.GetKey(KeyCode.Z))
		{
			MouvStraight = 1f;
		}
		else if(Input.GetKey(KeyCode.S))
		{
		MouvStraight = -1f;
		}
		else
		{
		MouvStraight = 0;
		}
		//Vitesse de déplacement vers l'avant ou l'arrière
		if(Input.GetKey(KeyCode.Q))
		{
		MouvRow = -1f;
		}
		else if(Input.GetKey(KeyCode.D))
		{
		MouvRow = 1f;
		}
		else
		{
		MouvRow = 0;
		}
		//Vitesse de déplacement sur le côté
		float walkrun = 0f;
		// The branch order sets the speed. Control walks unless moving backward, and backward
		// always uses BackSpeed. Shift sprints only above 0.1 fatigue for Jess. All other cases
		// use RunSpeed. For example, Z+Shift at fatigue 5 gives SprintSpeed, and Z+Control+Shift
		// gives WalkSpeed.
		if(Input.GetKey(KeyCode.LeftControl) && MouvStraight != -1)
		{
			walkrun = WalkSpeed;
		}
		else if(MouvStraight == -1)
		{
			walkrun = BackSpeed;
		}
		else if(Input.GetKey(KeyCode.LeftShift) && Fatigue > 0.1f && IsJess)
		{
			walkrun = SprintSpeed;
		}
		else if(MouvRow != 0)
		{
			walkrun = RunSpeed;
		}
		else
		{
			walkrun = RunSpeed;
		}
		
		// The character turns toward the camera yaw only while a move key is held, so an idle
		// character does not spin when the camera orbits.
		if(MouvStraight != 0 || MouvRow != 0)
		{
			RotationPLayer();
		}
		
		
		if(AutoAnimation)
		{
		// selon les agument de AnimationPLayer() en donne une animation au personage, il y a une condition tous les 2 arguments 
		if(IsJess) //Si c'est jess
		{
			
			if(IsJump) // Idle sur un echelle
			{
				// While IsJump is set, the position is raised 1 unit every frame until 0.5 seconds
				// after TimeJump.
				transform.position += new Vector3 (0,1,0);
				
				if((Time.time - TimeJump) > 0.5f)
				{
					IsJump = false;
				}
				PlayerStatAnim = PlayerStat.Jump;
				
			}
			else if(!Controller.isGrounded) // Chute
			{
				PlayerStatAnim = PlayerStat.InAir;
				
			}
			else if(IsJess) // Idle au sol
			{
				// Each idle choice also sets how long it lasts before the next re-roll.
				switch (StandType)
				{
					case 0: // Walk Stand
					PlayerStatAnim =  PlayerStat.Stand02; NextTimeStand = 2;break;
					
					case 1: // Stand 3 animation
					PlayerStatAnim =  PlayerStat.Stand03; NextTimeStand = 3.5f;break;
					
					case 2: // Stand 4 animation
					PlayerStatAnim =  PlayerStat.Stand04; NextTimeStand = 3.7f;break;
					
					case 3: // Stand 5 animation
					PlayerStatAnim =  PlayerStat.Stand05; NextTimeStand = 7.0f;break;
					
					case 4: // Stand 6 animation
					PlayerStatAnim =  PlayerStat.Stand06; NextTimeStand = 5.0f;break;
					
					default: 
					PlayerStatAnim = PlayerStat.Stand01; NextTimeStand = 15f;break;
				}
			}
			else
			{
			PlayerStatAnim = PlayerStat.Stand01;
			}
		}
		else
		{
			PlayerStatAnim = PlayerStat.Stand01;
		}
		
		// This is checked every frame, even while moving, so the idle choice keeps changing in the
		// background.
		if((Time.time - TimeStand) > NextTimeStand)
		{
			StandType = Random.Range(0,10);
			TimeStand = Time.time;
		}
		
		// Animation sur l'axe des Z
		if(MouvStraight > 0)
		{
			// walkrun is matched by equality in the order Sprint, Run, Walk. If two speed fields
			// are equal, for example WalkSpeed == RunSpeed, walking shows the Run clip.
			if(walkrun ==  SprintSpeed)
			{
				PlayerStatAnim = PlayerStat.SpeedRun;
			}
			else if(walkrun == RunSpeed)
			{
				PlayerStatAnim = PlayerStat.Run;
			}
			else
			{
				PlayerStatAnim = PlayerStat.Walk;
			}
		}
		else if(MouvStraight < 0)
		{
			PlayerStatAnim = PlayerStat.BackWalk;
		}
		
		// Animation sur l'axe des S
		if(MouvStraight == 0)
		{	
			// Strafe clips show only when there is no forward or backward input, so diagonal moves
			// use the forward or back clip.
			if(MouvRow > 0)
			{
				PlayerStatAnim = PlayerStat.RightWalk;
			}
			else if(MouvRow < 0)
			{
				PlayerStatAnim = PlayerStat.LeftWalk;
			}
		}
		} // AutoAnimation
		// Calcul de la vitesse de déplacement de controller
		Vector3 Move = Vector3.zero;// Vitesse = 0 au départ
		// The vector is not normalized, so Z+D moves at about 1.41 times walkrun.
		Move = Vector3.right * MouvRow + Vector3.forward * MouvStraight;// axe des Z * la vitesse en X + axe des X * vitesse en Z
		// The local vector is turned into world space using the rotation that RotationPLayer
		// aligned with the camera.
		Move = transform.TransformDirection(Move);
		Move = Move * walkrun * Time.deltaTime;// on ajoute la vitesse a déplacement du controller
		// Gravity is added after the speed scaling, so it is not multiplied by walkrun. At 60 fps,
		// Move.y drops by about 0.67 each frame.
		Move.y -= gravity * Time.deltaTime; // keepOnTheFloor
		Controller.Move(Move);
	}
	
	void RotationPLayer()
	{
		// Slerp clamps t to 1, so at 100 fps or below the turn snaps straight to the target. The
		// target yaw is the negated Player_Camera.AngleRotateOnPlayer, the same yaw the camera
		// uses.
		Rotation = Quaternion.Slerp(transform.rotation, // valeur initial
				Quaternion.Euler( 0, (Player_Camera.AngleRotateOnPlayer *-1) ,0),// valeur final
				100 * Time.deltaTime); // a quel vitesse on y va?
		
		transform.rotation = Rotation;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Movement sets PlayerStatAnim before AnimationPLayer reads it, so a new state plays in
		// the same frame.
		if(CanMove) MouvementPlayer();
		if(!StopAnimation) AnimationPLayer();

		AudioController();	
	}
}
