/*
 * Start disables the damage component, HUD and control, hides Landevik and switches to a dedicated
 * camera, which Update keeps aimed at the LandevikMeshMonteeContainer-tagged object. The first
 * Update plays MonteeContainer on the container and starts a four-second timer. After that,
 * Landevik is placed at a fixed point, shown again and given back control, and Etat is set to 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ScriptDemoMonteeContainerP2 : MonoBehaviour
{
	public int Etat;

	public bool once;

	public float demoTimer;

	public void Awake()
	{
		enabled = false;
		once = true;
		Etat = 0;
	}

	public void Start()
	{
		RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_DegatCompsognathus"), "enabled", false);
		InGame.ActiveGO(InGame.HUD, false);
		InGame.ControlLandevikInGame(false);
		InGame.ShowLandevikInGame(false);
		InGame.ActiveCam("CameraDemoMonteeContainerP2");
	}

	public void Update()
	{
		GameObject.Find("CameraDemoMonteeContainerP2").transform.LookAt(GameObject.FindWithTag("LandevikMeshMonteeContainer").transform);
		if (once)
		{
			RuntimeServices.SetProperty(InGame.ContainerInGame.GetComponent("Animation"), "enabled", true);
			// Stop comes before Play so the clip starts from its beginning even if it was already
			// playing.
			UnityRuntimeServices.Invoke(InGame.ContainerInGame.GetComponent("Animation"), "Stop", new object[0], typeof(MonoBehaviour));
			UnityRuntimeServices.Invoke(InGame.ContainerInGame.GetComponent("Animation"), "Play", new object[1] { "MonteeContainer" }, typeof(MonoBehaviour));
			once = false;
			// The timer is set before the check below in the same frame, so its initial 0 never
			// causes an early handoff.
			demoTimer = Time.time + 4;
		}
		if (Time.time > demoTimer)
		{
			InGame.LandevikInGame.transform.position = new Vector3(1198f, 140f, 675f);
			InGame.ShowLandevikInGame(true);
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
