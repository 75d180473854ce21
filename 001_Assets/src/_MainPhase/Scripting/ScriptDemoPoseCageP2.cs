/*
 * Start finds the SplineHelico and SplineCamera objects for PoseCageP2, turns off HUD and control,
 * and enables both SplineControllers. It also places the dedicated camera on the camera spline,
 * aimed at Landevik. While the camera spline moves, Update carries HelicoInGame, ContainerInGame
 * and Landevik along the Helico spline and keeps the camera following. When the camera spline
 * stops, play is restored and Etat becomes 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ScriptDemoPoseCageP2 : MonoBehaviour
{
	public int Etat;

	public bool once;

	public GameObject _SplineCamera;

	public GameObject _SplineHelico;

	public void Awake()
	{
		enabled = false;
		Etat = 0;
		once = true;
	}

	public void Start()
	{
		RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_DegatCompsognathus"), "enabled", false);
		_SplineHelico = GameObject.Find("SplineHelicoPoseCageP2");
		_SplineCamera = GameObject.Find("SplineCameraPoseCageP2");
		InGame.ActiveGO(InGame.HUD, false);
		InGame.ControlLandevikInGame(false);
		InGame.ActiveCam("CameraDemoPoseCageP2");
		RuntimeServices.SetProperty(_SplineCamera.GetComponent("SplineController"), "enabled", true);
		RuntimeServices.SetProperty(_SplineHelico.GetComponent("SplineController"), "enabled", true);
		GameObject.Find("CameraDemoPoseCageP2").transform.position = _SplineCamera.transform.position;
		GameObject.Find("CameraDemoPoseCageP2").transform.LookAt(InGame.LandevikInGame.transform);
	}

	public void Update()
	{
		if (once)
		{
			InGame.JouerAnim(InGame.LandevikInGame, "Stand01");
			once = false;
		}
		// Only the camera spline's IsStopped ends the sequence; the Helico spline's state is never
		// checked.
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_SplineCamera.GetComponent("SplineInterpolator"), "IsStopped"), false))
		{
			// These are fixed offsets from the Helico spline. With the spline at (100, 50, 200),
			// the container sits at (104, 51, 203) and Landevik at (100, 61.4, 200).
			InGame.ContainerInGame.transform.position = _SplineHelico.transform.position + new Vector3(4f, 1f, 3f);
			InGame.HelicoInGame.transform.position = _SplineHelico.transform.position;
			// Only the y angle is copied, so the Helico and the container keep their own x and z
			// angles.
			Vector3 angles = InGame.HelicoInGame.transform.eulerAngles;
			angles.y = _SplineHelico.transform.eulerAngles.y;
			InGame.HelicoInGame.transform.eulerAngles = angles;
			angles = InGame.ContainerInGame.transform.eulerAngles;
			angles.y = _SplineHelico.transform.eulerAngles.y;
			InGame.ContainerInGame.transform.eulerAngles = angles;
			InGame.LandevikInGame.transform.position = _SplineHelico.transform.position + new Vector3(0f, 11.4f, 0f);
			GameObject.Find("CameraDemoPoseCageP2").transform.position = _SplineCamera.transform.position;
			GameObject.Find("CameraDemoPoseCageP2").transform.LookAt(InGame.LandevikInGame.transform);
		}
		else
		{
			// The handoff repeats every frame after the spline stops, until another script
			// disables this component.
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
