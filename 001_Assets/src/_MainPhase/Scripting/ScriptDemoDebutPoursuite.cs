/*
 * Awake leaves this component disabled until ScriptMainPhaseEnregistrement enables it. Start
 * disables Landevik's CB_DegatCompsognathus, deactivates the HUD and switches to a fixed camera.
 * Update plays the Trex's Cri animation, sound and text on its first frame and keeps the camera on
 * the Trex. Four seconds after Start it puts the Trex in charge mode toward Landevik, and half a
 * second later restores the main camera, HUD and damage component and sets Etat to 1 for the main
 * phase to poll.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ScriptDemoDebutPoursuite : MonoBehaviour
{
	public int Etat;

	public bool once;

	public bool once2;

	public object timerFuite;

	public void Awake()
	{
		enabled = false;
		Etat = 0;
		once = true;
		once2 = true;
	}

	public void Start()
	{
		RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_DegatCompsognathus"), "enabled", false);
		InGame.ActiveGO(InGame.HUD, false);
		InGame.ActiveCam("CameraDemoFuiteBB");
		GameObject.Find("CameraDemoFuiteBB").transform.position = new Vector3(440f, 130f, 940f);
		// The value is boxed as object, so Update compares it through the Boo runtime operators. A
		// Start at 10 s gives charging from 14 s and the handoff from 14.5 s.
		timerFuite = Time.time + 4;
	}

	public void Update()
	{
		if (once)
		{
			GameObject.Find("CameraDemoFuiteBB").transform.LookAt(InGame.TrexInGame.transform);
			InGame.JouerAnim(InGame.TrexInGame, "Cri");
			InGame.PlaySound("SourceCriTRex", InGame.ListenerInGame, InGame.ListenerInGame, 1);
			InGame.ShowText("TexteFuite");
			once = false;
		}
		GameObject.Find("CameraDemoFuiteBB").transform.LookAt(InGame.TrexInGame.transform);
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Time.time, timerFuite)))
		{
			InGame.TrexModeCharge();
			// The charge direction is re-aimed each frame at Landevik's current position, and this
			// keeps running after the handoff until the component is disabled.
			InGame.ChangeDirection(InGame.TrexInGame, InGame.LandevikInGame.transform.position - InGame.TrexInGame.transform.position);
		}
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Time.time, RuntimeServices.InvokeBinaryOperator("op_Addition", timerFuite, 0.5f))))
		{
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
