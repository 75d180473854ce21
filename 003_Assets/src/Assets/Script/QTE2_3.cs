/*
 * Runs a scripted encounter as a state machine: Update calls the step method for the current
 * QTEState, and each step advances State when its condition is met. The steps move the camera and
 * player through static fields of Player_Camera and Player_Controller. They run quick-time events
 * through the QTE_Generique component by clearing Win, calling Launch and setting CompteARebour to
 * 200, then polling Win, enabled and the countdown. Reset rewinds the sequence for a retry.
 */
using UnityEngine;

public class QTE2_3 : MonoBehaviour {
	QTEState State;
	
	GameObject Player;
	GameObject Camera;
	GameObject PointDeVue;
	GameObject Animation;
	GameObject Deyno;
	GameObject GameOver;
	GameObject Screen;
	
	public GameObject    VitreBriser;
	GameObject			 VitreCassee;
	GameObject			 CameraAnimee;
	GameObject			 MovementCamera;
	
	GameObject			BarreDeFer;
	
	GameObject			SoundSource;
	
	public Material		Glass1;
	public Material		Glass2;
	public Material		Glass3;
	public Material		Glass4;
	GameObject			Glass;
	
	public AudioClip	Attack;
	public AudioClip	Boucle;
	public AudioClip	PCSUccess;
	public AudioClip	DinoCasseVitre;
	public AudioClip	DinoPousser;
	
	GameObject			TubeAcacher;
	
	float	FieldOfWiew;
	/// <summary>
	/// TimeCamera, timeGlass and GameOverTime use -1 to mean "not yet set".
	/// </summary>
	float	TimeCamera;
	float   TimeAnim;
	
	bool	QTEActive;
	bool	QTEActive2;
	bool	QTE1End;
	
	bool	AnimPlay;
	
	float   GameOverTime;
	float	timeGlass;
	
	int 	GlassType;
	
	Vector3 CameraPos;
	Vector3 CameraPosOnScreen;
	
	Vector3	PosHand;
	Vector3	PosBarre;
	
	// Use this for initialization
	void Start () {
		State = QTEState.Begin;
		
		PointDeVue = GameObject.Find("PointDeVue");
		Player		= GameObject.FindGameObjectWithTag("Player");
		Camera     = GameObject.FindGameObjectWithTag("MainCamera");
		Animation   = GameObject.Find("Scene_QTE_2_3_Dino_V2");
		Deyno		= GameObject.Find("deinonychus_PCFail");
		GameOver    = GameObject.Find("GameOver");
		Screen      = GameObject.Find("Screen_Dumy");
		BarreDeFer  = GameObject.Find("Barre_Fer");
		TubeAcacher = GameObject.Find("tuyaux_casse");
		Glass		= GameObject.Find("vitre1");
		SoundSource = GameObject.Find("DeynoSound");
		
		GlassType = 1;
		
		CameraAnimee = GameObject.Find("megavetrop");
				
		FieldOfWiew = 60;
		TimeCamera  = -1;
		timeGlass	= -1;
		GameOverTime = -1;
		QTEActive    = false;
		QTEActive2   = false;
		AnimPlay	 = false;
		QTE1End		 = false;
		
		TubeAcacher.renderer.enabled = false;
	
	}
	
	/// <summary>
	/// Type 1 returns to AfterView and type 2 to AfterQTE1 with the player moving again. Any other
	/// value changes nothing.
	/// </summary>
	public void Reset(int _type)
	{
		if (_type == 1) {
			Player.transform.position = new Vector3(-180, 50, 47);
			State	= QTEState.AfterView;
			
			// Clearing QTEActive lets AfterView launch the screen QTE again when the player
			// returns to the screen.
			QTEActive = false;
		}
		
		if (_type == 2) {
			State 		= QTEState.AfterQTE1;
			AnimPlay    = false;
			GameOverTime = -1;
			
			QTEActive = false;
			
			Player.transform.position = new Vector3(-210, 45, 48);
			Player.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
			
			Player_Controller.CanMove = true;
			
			if (VitreCassee) {
				Destroy(VitreCassee);
			}
			
		}
	}
	
	void Begin()
	{
		// TimeCamera is -1 only until this first trigger, so the attack intro plays once.
		if ( Vector3.Distance(Player.transform.position, transform.position) <= 5 && TimeCamera == -1) {
			Animation.animation.Play("Attack");
			CameraPos = Camera.transform.position;
			Player_Camera.LerpOnCamera = true;
			Player_Camera.PosCamera_QTE = CameraPos;
			Player_Camera.RotCamera_QTE = Quaternion.LookRotation(PointDeVue.transform.position - CameraPos);
			Player_Camera.CameraType    = 2;
			TimeCamera					= Time.time;
			Player_Controller.CanMove   = false;
			
			SoundSource.audio.clip = Attack;
			SoundSource.audio.loop = false;
			SoundSource.audio.Play();
		}
		
		if (TimeCamera != -1) {
			Camera.GetComponent<Player_Camera>().AdjusteFildOfView(FieldOfWiew);
			
			// For 4 seconds the zoom eases toward 10, then control returns and it eases back to
			// 60. Each frame closes 3*deltaTime of the gap (5% at 60 fps), so climbing from near
			// 10 to above 59.9 takes about 120 frames.
			if (Time.time - TimeCamera > 4) {
				Player_Camera.CameraType    = 1;
				Player_Controller.CanMove = true;
				
				FieldOfWiew = Mathf.Lerp(FieldOfWiew, 60, 3 * Time.deltaTime);
			}
			else {
				FieldOfWiew = Mathf.Lerp(FieldOfWiew, 10, 3 * Time.deltaTime);
			}
			
			// The lerp only approaches 60, so the 59.9 threshold snaps it there and ends Begin.
			if (FieldOfWiew > 59.9f) {
				FieldOfWiew = 60;
				
				State		= QTEState.AfterView;
			}
			
			// Once "Attack" and every other clip have finished, the sniffing loop takes over with
			// its looping sound.
			if (!Animation.animation.IsPlaying("Attack") && !Animation.animation.isPlaying) {
				Animation.animation.Play("Snifing");
				
				SoundSource.audio.clip = Boucle;
				SoundSource.audio.loop = true;
				SoundSource.audio.Play();
			}
			

		}
	}
	
	void AfterView()
	{
		Animation.animation.Play("Snifing");
		
		if (Vector3.Distance(GameOver.transform.position, Player.transform.position) < 3) {
			Deyno.GetComponent<Deyno_PCfail>().Fail = true;
		}
		
		// QTEActive keeps the screen QTE from launching more than once. The player is snapped to a
		// fixed spot facing along z.
		if ( Vector3.Distance(Player.transform.position, Screen.transform.position) <= 3.5 && !QTEActive)
		{
			CameraPos = Camera.transform.position;
			Player_Camera.LerpOnCamera = true;
			Player_Camera.RotCamera_QTE = Quaternion.LookRotation(PointDeVue.transform.position - Camera.transform.position);
			Player_Camera.PosCamera_QTE = CameraPos;
			Player_Camera.CameraType    = 2;
			Player_Controller.CanMove   = false;
			
			Player.transform.position   = new Vector3(-190, 45, 43.5f);
			Player.transform.rotation   = Quaternion.Euler(new Vector3(0, 0, 0));
			
			
			
			Player_Controller.PlayerStatAnim = Player_Controller.PlayerStat.PCfail;
			// Win is cleared before Launch so an earlier success is not read. The countdown is set
			// after Launch, so it starts at 200 whatever Launch leaves there.
			transform.GetComponent<QTE_Generique>().Win = false;
			transform.GetComponent<QTE_Generique>().Launch();
			transform.GetComponent<QTE_Generique>().CompteARebour = 200;
			
			QTEActive = true;
		}
		
		// Win counts only while the QTE component is still enabled.
		if (( transform.GetComponent<QTE_Generique>().Win == true ) && 
			(transform.GetComponent<QTE_Generique>().enabled == true )
		    ) {
						
			Animation.animation.Play("PCsucces");
			
			Player_Camera.CameraType    = 1;
			Player_Controller.CanMove   = true;
			
			SoundSource.audio.clip = PCSUccess;
			SoundSource.audio.loop = false;
			SoundSource.audio.Play();
			
			State = QTEState.AfterQTE1;
		}
		else if (( transform.GetComponent<QTE_Generique>().CompteARebour < 0 ) && 
			     QTEActive  
		    ) {
			
			// On timeout the fail flag is raised and control is returned, but State stays
			// AfterView and QTEActive stays true, so the QTE does not relaunch until Reset(1)
			// clears it.
			Deyno.GetComponent<Deyno_PCfail>().Fail = true;
			
			Player_Camera.CameraType    = 1;
			Player_Controller.CanMove   = true;
			
			Player_Controller.PlayerStatAnim = Player_Controller.PlayerStat.Stand01;
			
		}
		
	}
	
	void AfterQTE1()
	{
		// Starts the glass smash once "PcSucces" ends. timeGlass is set on the first start only,
		// so the crack timings count from that start.
		if (!Animation.animation.IsPlaying("DinoCasseVitre") && 
			!Animation.animation.IsPlaying("PCsucces") &&
			!AnimPlay) {
			Animation.animation.Play("DinoCasseVitre");
			if (timeGlass == -1) {
				timeGlass = Time.time;
			}

			SoundSource.audio.clip = DinoCasseVitre;
			SoundSource.audio.loop = true;
			SoundSource.audio.Play();
		}

		
		if (Animation.animation.IsPlaying("DinoCasseVitre")) {
			print(Time.time - timeGlass);
			
			// Cracks appear at 2.1, 5.8 and 9.6 seconds. The GlassType checks run in order, so a
			// frame at 6 seconds with type 1 applies Glass2 and then Glass3.
			if (GlassType == 1 && (Time.time - timeGlass) > 2.1) {
				Glass.renderer.material = Glass2;
				GlassType++;
			}
			if (GlassType == 2 && (Time.time - timeGlass) > 5.8) {
				Glass.renderer.material = Glass3;
				GlassType++;
			}
			if (GlassType == 3 && (Time.time - timeGlass) > 9.6) {
				Glass.renderer.material = Glass4;
				GlassType++;
			}
		}
		
		// Crossing z = 53 spawns the broken glass, plays "porteOeil" and makes the camera follow
		// the animated "megavetrop" object. AnimPlay keeps this to once.
		if (Player.transform.position.z > 53.0f && !AnimPlay) {
			VitreCassee = (GameObject)Instantiate(VitreBriser, Vector3.zero, Quaternion.Euler(Vector3.zero));
		
			Animation.animation.Play("porteOeil");
			AnimPlay = true;
			
			Player_Camera.CameraType    = 2;
			Player_Camera.LerpOnCamera  = true;
			Player_Camera.Smooth        = 2.0f;
	
			CameraAnimee.animation.Play();

			Player_Controller.CanMove = false;
			
			Player.transform.position = new Vector3(-214.1f, 44.3f, 56.5f);
			Player.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
			
			Player_Controller.PlayerStatAnim = Player_Controller.PlayerStat.Door;
		}
		
		if (AnimPlay) {
			Player_Camera.RotCamera_QTE = CameraAnimee.transform.rotation;
			Player_Camera.PosCamera_QTE = CameraAnimee.transform.position;
							
		}
		
		if (AnimPlay && 
			!Animation.animation.IsPlaying("porteOeil")) {
			State      = QTEState.BeginInSalle;
			QTEActive  = false;
			
		}
						
	}
	
	void BeginInSalle()
	{
		if (!QTEActive && !QTE1End) {
			transform.GetComponent<QTE_Generique>().Win = false;
			transform.GetComponent<QTE_Generique>().Launch();
			transform.GetComponent<QTE_Generique>().CompteARebour = 200;
			
			Player_Controller.StopAnimation = true;
			Player.animation.Stop();
		
			QTEActive = true;
		}
		
		// TimeAnim marks the push, so the second QTE can wait 3.18 seconds after it.
		if (( transform.GetComponent<QTE_Generique>().Win == true ) && 
			(transform.GetComponent<QTE_Generique>().enabled == true ) &&
			!QTE1End)
		{
			Player_Controller.StopAnimation = false;
			
			Animation.animation.Play("Pousser");
			Player_Controller.PlayerStatAnim = Player_Controller.PlayerStat.Pousse;
			
			TimeAnim = Time.time;
			
			QTE1End = true;
			
			SoundSource.audio.clip = DinoPousser;
			SoundSource.audio.loop = false;
			SoundSource.audio.Play();
			
			
		}
		else if (( transform.GetComponent<QTE_Generique>().CompteARebour < 0 ) &&
			(QTEActive || QTEActive2)) {
			// A timeout before the first success plays the charge clip. A timeout in the second
			// QTE does nothing here.
			if (!QTE1End) {
				Animation.animation.Play("chargeAss");
				GameOverTime = 2;
			}
		}
		
		// QTE1End must be true, so TimeAnim holds the push time rather than its initial 0.
		// QTEActive2 allows one launch, drawn at (100, 100).
		if ((Time.time - TimeAnim) > 3.18f && 
			!QTEActive2 && 
			QTE1End) {
			Player_Controller.PlayerStatAnim = Player_Controller.PlayerStat.Barre;
			transform.GetComponent<QTE_Generique>().Win = false;
			transform.GetComponent<QTE_Generique>().Launch();
			transform.GetComponent<QTE_Generique>().CompteARebour = 200;
			transform.GetComponent<QTE_Generique>().PositionX = 100;
			transform.GetComponent<QTE_Generique>().PositionY = 100;
			QTEActive2 = true;
		}
		
		if (QTEActive2 && 
			( transform.GetComponent<QTE_Generique>().Win == true ) && 
			(transform.GetComponent<QTE_Generique>().enabled == true ))
			
		{
			State = QTEState.EndInSalle;
			
			AnimPlay = true;
		}
	}
	
	void EndInSalle()
	{
		if (AnimPlay)
		{
			PosHand = GameObject.Find("J_Hand_L_Prof").transform.position;
			PosBarre= BarreDeFer.transform.position;
			
			Player_Controller.PlayerStatAnim = Player_Controller.PlayerStat.BarreSuc;
			AnimPlay = false;
			
			TimeAnim = Time.time;
		}
		else if ((Time.time - TimeAnim) > 2f) {
			
			// After 2 seconds the bar is hidden and the broken pipe shown. This branch then runs
			// every frame, replaying "portebouge" while the player's z is below 74.
			BarreDeFer.renderer.enabled = false;
		
			TubeAcacher.renderer.enabled = true;
			
			if (Player.transform.position.z < 74.0f) {
				Animation.animation.Play("portebouge");
			}
			
			Player_Controller.PlayerStatAnim = Player_Controller.PlayerStat.Stand01;
			Player_Controller.CanMove = true;
			Player_Camera.CameraType = 1;
			Player_Camera.LerpOnCamera = false;
		}
		else {
			// Until then the bar follows the left hand: its position is the saved bar position
			// plus how far the hand has moved. Its rotation grows each frame by twice the
			// hand-to-hand vector in degrees; for example, hands 0.3 apart on x add 0.6 degrees
			// about x.
			BarreDeFer.transform.rotation *= Quaternion.Euler((GameObject.Find("J_Hand_L_Prof").transform.position - 
			                                       GameObject.Find("J_Hand_R_Prof").transform.position)*2);
			BarreDeFer.transform.position  = PosBarre + (GameObject.Find("J_Hand_L_Prof").transform.position - PosHand);			
		}
	}

	
	// Update is called once per frame
	void Update () {
		switch (State)
		{
			case QTEState.Begin:
				Begin();
				break;
			case QTEState.AfterView:
				AfterView();
				break;
			case QTEState.AfterQTE1:
				AfterQTE1();
				break;
			case QTEState.BeginInSalle:
				BeginInSalle();
				break;
			case QTEState.EndInSalle:
				EndInSalle();
				break;
		}
	}
}
