/*
 * Awake disables EclairLocalise and the particle emitter and renderer on the RacineDemo-tagged
 * object. Start turns off damage, HUD and control, aims a fixed camera at EclairDemo and sets
 * BBTrexInGame's speed to 30. Update passes the BB Trex to Cage2D every frame and turns the
 * effects on in its first frame. Five seconds after Start it sets the speed to 12, restores play
 * and sets Etat to 1. The main phase disables this component on Etat 1 and only turns the
 * particles off again at a later step.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ScriptDemoFuiteBB : MonoBehaviour
{
	public int Etat;

	public bool once;

	public object timerFuite;

	public GameObject _SplineCamera;

	public void Awake()
	{
		enabled = false;
		Etat = 0;
		once = true;
		RuntimeServices.SetProperty(GameObject.Find("EclairDemo").GetComponent("EclairLocalise"), "enabled", false);
		GameObject racine = GameObject.FindWithTag("RacineDemo");
		RuntimeServices.SetProperty(racine.GetComponent("MeshParticleEmitter"), "enabled", false);
		RuntimeServices.SetProperty(racine.GetComponent("ParticleRenderer"), "enabled", false);
	}

	public void Start()
	{
		RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_DegatCompsognathus"), "enabled", false);
		InGame.ActiveGO(InGame.HUD, false);
		InGame.ControlLandevikInGame(false);
		InGame.ActiveCam("CameraDemoFuiteBB");
		GameObject.Find("CameraDemoFuiteBB").transform.position = new Vector3(485f, 120f, 880f);
		GameObject.Find("CameraDemoFuiteBB").transform.LookAt(GameObject.Find("EclairDemo").transform);
		timerFuite = Time.time + 7;
		InGame.SetSpeed(InGame.BBTrexInGame, 30);
	}

	public void Update()
	{
		InGame.Cage2D(InGame.CageEnregistrement_BB, InGame.BBTrexInGame);
		if (once)
		{
			GameObject.Find("CameraDemoFuiteBB").transform.LookAt(GameObject.Find("EclairDemo").transform);
			RuntimeServices.SetProperty(GameObject.Find("EclairDemo").GetComponent("EclairLocalise"), "enabled", true);
			GameObject racine = GameObject.FindWithTag("RacineDemo");
			RuntimeServices.SetProperty(racine.GetComponent("MeshParticleEmitter"), "enabled", true);
			RuntimeServices.SetProperty(racine.GetComponent("ParticleRenderer"), "enabled", true);
			once = false;
		}
		// The handoff starts once Time.time + 2 reaches timerFuite. A Start at 100 s gives 107 s,
		// so the handoff begins at 105 s and repeats every frame while the component stays
		// enabled.
		if (!RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", Time.time + 2, timerFuite)))
		{
			InGame.SetSpeed(InGame.BBTrexInGame, 12);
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
