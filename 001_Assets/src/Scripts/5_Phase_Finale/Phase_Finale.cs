/*
 * Runs the final fight as a loop of states in _Etat. In state 0 the T-rex waits in the cage. In 1
 * it charges while a demo camera closes in. In 2 it roars with the QTE button live. State 3 reads
 * the button result, 4 or 5 plays a dodge or a bite, 6 waits, and 7 restores play and returns to
 * 0. The states are separate if blocks in order, so one frame can pass through several, for
 * example 3, then 4 or 5, then 6. _Timer and _Timer2 hold Time.time boxed as object and are cast
 * back to float.
 */
using UnityEngine;

[System.Serializable]
public class	Phase_Finale	: MonoBehaviour
{
	public	bool	_isInCage;
	public	object	_Timer;
	public	object	_Timer2;
	public	Vector3	_PosCam;

	public	int	_Etat;
	public	bool	_IsInBoue;
	public	bool	_CliqueBouton;
	public	bool	_anim1;
	public	bool	_anim2;
	public	bool	_anim3;
	public	bool	_IsPlayAnim;
			
	public	bool	_TrexDansCage;
	public	bool	_Mort;
	/// <summary>
	/// Starts at 3. Each dodge made while _IsInBoue is true removes one, and the fight ends at
	/// zero.
	/// </summary>
	public	int	_TrexVie;
			
	public void	Awake	() { _isInCage = true; }
	public void	Start	()
	{
		_TrexDansCage = true;
		
		_IsPlayAnim	= false;
		_anim1		= false;
		_anim2		= false;
		_anim3		= false;
		
		_Mort		= false;
		_IsInBoue	= false;
		_CliqueBouton = false;
		
		_Etat	= 0;
		_Timer	= Time.time;
		
		_isInCage							= true;
		
		InGame.LandevikInGame.transform.position	= GameObject.FindWithTag("CheckPointTrex").transform.position;
		
		InGame.TrexInGame.transform.position	= InGame.CageCombatFinal.transform.position;
		// The T-rex starts 10 units off the final cage's position on both x and z.
		InGame.TrexInGame.transform.position	+= new Vector3(10, 0, 0);
		InGame.TrexInGame.transform.position	+= new Vector3(0, 0, 10);
		
		RenderSettings.fogDensity = 0.01f;
		
		InGame.ControlLandevikInGame	(true);
		InGame.ShowText	("Text_4");

		_TrexVie			= 3;
		
		InGame.TrexMeshDem_1.active = false;
		InGame.TrexMeshDem_2.active = false;
		InGame.TrexModeTranquil	();
	}
	public void	Update	()
	{
		if(Input.GetKeyDown(KeyCode.Return))
			InGame.CleanText	();		

		InGame.HelicoFollowWithY(InGame.LandevikInGame, 80);
		
		if(_isInCage)
			InGame.Cage2D(InGame.CageCombatFinal, InGame.TrexInGame);
		
		
		// While the T-rex is out of the cage, the timer keeps resetting, so the charge delay
		// counts from when _TrexDansCage is true again.
		if(!_TrexDansCage)
			_Timer = 	Time.time;
			
		// Random.Range with int arguments returns 8 to 13 and is drawn again each frame. The
		// charge therefore comes somewhere between 8 and 14 seconds after _Timer, and only in
		// state 0.
		if(InGame.abs(Time.time - (float)_Timer) > Random.Range(8, 14) && _TrexDansCage == true && _Etat == 0)
		{
			InGame.TrexModeCharge	();
			
			// Releasing the cage clamp lets the T-rex leave the cage during state 1.
			_isInCage = false;
			InGame.ChangeDirection(InGame.TrexInGame, InGame.LandevikInGame.transform.position - InGame.TrexInGame.transform.position);
			InGame.LandevikInGame.transform.LookAt(InGame.TrexInGame.transform.position);
			InGame.ControlLandevikInGame(false);
			

			InGame.ActiveCam("Camera_Demo1");
			GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().enabled = false;
			
			GameObject.Find("Camera_Demo1").transform.position 	= InGame.LandevikInGame.transform.position; 
			GameObject.Find("Camera_Demo1").transform.position += new Vector3(0, 6, 0);
			GameObject.Find("Camera_Demo1").transform.LookAt(InGame.TrexInGame.transform.position + new Vector3(0, 5, 0));
			_Etat = 1;
			
			_Timer	= Time.time;
			
			_Timer2	= Time.time;
		}
		
		// The else below pairs with the inner distance test. It runs only in state 1, once the
		// camera is within 30 units of the T-rex.
		if(_Etat == 1)
		if(InGame.abs(Vector3.Distance(GameObject.Find("Camera_Demo1").transform.position, InGame.TrexInGame.transform.position)) > 30)
		{
			// Moves the camera 2 units per frame along the unit vector from Landevik to the T-rex.
			// A camera 50 units away needs about ten frames to get under 30, less while the T-rex
			// also advances.
			_PosCam = InGame.TrexInGame.transform.position - InGame.LandevikInGame.transform.position;
			_PosCam = Vector3.Normalize(_PosCam);
			_PosCam *= 2;
			GameObject.Find("Camera_Demo1").transform.position += _PosCam;
			InGame.AutoMove	(InGame.TrexInGame, Vector3.Normalize((Vector3)InGame.GetDirection(InGame.TrexInGame)));
		}
		else
		{
			GameObject.Find("BoutonQTE").GetComponent<CB_Bouton_trex>().enabled = true;
			InGame.RandPosBoutonQTE	();
			
			InGame.TrexInGame.GetComponent<AudioSource>().Play();
			
			InGame.JouerAnim(InGame.TrexInGame, "Cri");
			_Etat = 2;
		}
		
		// State 2 lasts until the Cri animation stops playing.
		if(_Etat == 2 && InGame.TrexInGame.GetComponent<Animation>().IsPlaying("Cri") == false)
			_Etat = 3;
		
		if(_Etat == 3)
		{
			// _CliqueBouton is read once, right after the button is disabled. True leads to a
			// dodge in state 4, false leads to a bite in state 5, and the flag is cleared either
			// way.
			GameObject.Find("BoutonQTE").GetComponent<CB_Bouton_trex>().enabled = false;
			GameObject.Find("QTE_TREX_KATI").transform.position = InGame.LandevikInGame.transform.position;
			GameObject.Find("QTE_TREX_KATI").transform.LookAt(InGame.CageCombatFinal.transform.position);
			
			GameObject.Find("Camera_Demo1").transform.position	= GameObject.FindWithTag("TrexCam2").transform.position;
			GameObject.Find("Camera_Demo1").transform.rotation	= GameObject.FindWithTag("TrexCam2").transform.rotation;
			
			InGame.ShowLandevikInGame	(false);
			InGame.ShowTrexInGame	(false);
			
			// Both timers restart here, so the 2-second camera switch and the 6-second end wait in
			// state 6 count from this frame.
			_Timer	= Time.time;
			_Timer2	= Time.time;
			
			InGame.TrexInGame.GetComponent<AudioSource>().Play();
			
			if(_CliqueBouton == true)
			{
				_Etat	= 4;
				_CliqueBouton	= false;
			}
			else if(_CliqueBouton == false)
			{
				_Etat	= 5;
				_CliqueBouton	= false;
			}
		}
		
		if(_Etat == 4)
		{
			if(_IsInBoue == true)
			{
				// Only a dodge in mud costs the T-rex a life. A dry dodge leaves _TrexVie
				// unchanged.
				GameObject.Find("QTE_TREX_KATI").GetComponent<Animation>().Play("EsquiveAvecChute");
				_TrexVie --;
			}
			else if(_IsInBoue == false)
				GameObject.Find("QTE_TREX_KATI").GetComponent<Animation>().Play("EsquiveSansChute");
			
			_Etat = 6;
		}
		
		if(_Etat == 5)
		{
			GameObject.Find("QTE_TREX_KATI").GetComponent<Animation>().Play("Croque");
			_Mort	= true;
			_Etat = 6;
		}
		
		if(_Etat == 6)
		{
			// After 2 seconds the camera jumps from the TrexCam2 view to the TrexCam view.
			if(InGame.abs(Time.time - (float)_Timer) > 2)
			{
				GameObject.Find("Camera_Demo1").transform.position	= GameObject.FindWithTag("TrexCam").transform.position;
				GameObject.Find("Camera_Demo1").transform.rotation	= GameObject.FindWithTag("TrexCam").transform.rotation;
			}
			
			// With no lives left, the state ends 6 seconds after _Timer2. Otherwise it ends as
			// soon as none of the three QTE animations is playing.
			if(_TrexVie <= 0)
			{
				if(InGame.abs(Time.time - (float)_Timer2) > 6)
				{
					_Etat = 7;
				}
			}
			else if(!PlAnim	())
			{
				_Etat = 7;
			}
		}
		
		if(_Etat == 7)
		{	
			// The T-rex is placed on Landevik's position and the cage clamp is turned back on.
			// With _TrexDansCage false, _Timer is held at the current time.
			_TrexDansCage = false;
			InGame.ShowLandevikInGame	(true);
			InGame.ShowTrexInGame	(true);
			InGame.TrexInGame.transform.position = InGame.LandevikInGame.transform.position;
			GameObject.Find("QTE_TREX_KATI").transform.position	= new Vector3(0, 0, 0);
			_isInCage					= true;
			InGame.ControlLandevikInGame	(true);
			
			InGame.ActiveCam("Main Camera");
			_Timer = Time.time;
			_Etat = 0;
			
			InGame.TrexModeTranquil	();
			
			
			// A bite sets _Mort, which raises the game-over flag and starts the arena listener and
			// the music. _Mort is then cleared for the next round.
			if(_Mort)
			{
				CB_LandevikMort.CB_LandevikGameOver = true;
				
				GameObject.Find("ListenerArene").GetComponent<AudioListener>().enabled = true;
				GameObject.Find("SourceMusique").GetComponent<AudioSource>().Play();
			}
			_Mort = false;
			
			// Example: three muddy dodges take _TrexVie from 3 to 0, so after the last round
			// DemoFin is enabled and this script stops updating.
			if(_TrexVie <= 0)
			{
				GameObject.Find("DemoFin").GetComponent<DemoFin>().enabled	= true;
				enabled = false;
			}
		}
	}
	/// <summary>
	/// Turns the T-rex toward Landevik in the same way as the charge in state 0.
	/// </summary>
	public void	TrexCharge	(GameObject _GO)
	{
		InGame.ChangeDirection(InGame.TrexInGame, InGame.LandevikInGame.transform.position - InGame.TrexInGame.transform.position);
	}
	/// <summary>
	/// Returns true while any of Croque, EsquiveAvecChute or EsquiveSansChute is playing on the QTE
	/// object.
	/// </summary>
	public bool	PlAnim	()
	{
		_anim1		= GameObject.Find("QTE_TREX_KATI").GetComponent<Animation>().IsPlaying("Croque");
		_anim2		= GameObject.Find("QTE_TREX_KATI").GetComponent<Animation>().IsPlaying("EsquiveAvecChute");
		_anim3		= GameObject.Find("QTE_TREX_KATI").GetComponent<Animation>().IsPlaying("EsquiveSansChute");
		
		if(!_anim1 && !_anim2 && !_anim3)
			return	false;
		else
			return	true;
	}
}
