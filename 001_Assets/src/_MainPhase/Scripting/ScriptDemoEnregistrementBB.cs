/*
 * Awake leaves this component disabled until the main phase enables it, and finds the camera
 * spline. Start turns off player control and the HUD, enables the spline's SplineController and
 * sets BBTrexInGame's speed to 5. Update plays the cri sound and animation three seconds after
 * Start and marche two seconds after that. While the spline's interpolator runs, a dedicated
 * camera follows it and looks at the BB Trex. Once the spline stops, Update restores play and sets
 * Etat to 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ScriptDemoEnregistrementBB : MonoBehaviour
{
	public int Etat;

	public object timerCri;

	public bool once;

	public bool once2;

	public bool once3;

	public GameObject _SplineCamera;

	public void Awake()
	{
		enabled = false;
		Etat = 0;
		once = true;
		once2 = true;
		once3 = true;
		_SplineCamera = GameObject.Find("SplineCameraEnregistrementBB");
	}

	public void Start()
	{
		RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_DegatCompsognathus"), "enabled", false);
		once = true;
		once2 = true;
		once3 = true;
		Etat = 0;
		// A Start at 20 s gives the cri after 23 s and marche after 25 s. The sum is boxed, so
		// both checks use runtime operators.
		timerCri = Time.time + 3;
		InGame.ActiveGO(InGame.HUD, false);
		InGame.ControlLandevikInGame(false);
		RuntimeServices.SetProperty(_SplineCamera.GetComponent("SplineController"), "enabled", true);
		InGame.SetSpeed(InGame.BBTrexInGame, 5);
	}

	public void Update()
	{
		if (once && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", timerCri, Time.time)))
		{
			InGame.PlaySound("SourceCriBB", InGame.ListenerInGame, InGame.ListenerInGame, 50);
			InGame.JouerAnim(InGame.BBTrexInGame, "cri");
			// While Etat is 2, ScriptMainPhaseEnregistrement stops passing BBTrexInGame to Cage2D.
			Etat = 2;
			once = false;
		}
		if (once2 && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.InvokeBinaryOperator("op_Addition", timerCri, 2), Time.time)))
		{
			InGame.JouerAnim(InGame.BBTrexInGame, "marche");
			once2 = false;
			Etat = 0;
		}
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_SplineCamera.GetComponent("SplineInterpolator"), "IsStopped"), false))
		{
			if (once3)
			{
				once3 = false;
				InGame.ActiveCam("CameraDemoEnregistrementBB");
			}
			GameObject.Find("CameraDemoEnregistrementBB").transform.position = _SplineCamera.transform.position;
			GameObject.Find("CameraDemoEnregistrementBB").transform.LookAt(InGame.BBTrexInGame.transform);
		}
		else
		{
			// This block runs every frame after the spline stops. Because it comes after the timer
			// blocks, Etat always ends such a frame at 1, even if a timer fired in the same frame.
			InGame.ActiveCam("Main Camera");
			InGame.ControlLandevikInGame(true);
			InGame.ActiveGO(InGame.HUD, true);
			Etat = 1;
			CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
			RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_DegatCompsognathus"), "enabled", true);
		}
	}

	public void Main()
	{
	}
}
