/*
 * Plays a one-time trap sequence when the player nears the T-rex while this object's "liane"
 * component reports IsOn, then resets the scene once it ends. Start finds the player, the T-rex,
 * the container, its spawn point and a camera, and hides the container and camera. The trigger
 * frame shows the container at containerPos and plays its "demo" animation. It also sets
 * phaseDeJeu to 4 on the player's ScriptEnregistrement, parks the T-rex at "Cache" and turns the
 * camera on. The done flag then hands control to the second block, which waits for the animation
 * to stop.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
 
[System.Serializable]
public class AnimPiegeTrex : MonoBehaviour
{
	public Transform Katy;
	public Transform Trex;
	public bool done = false;
	public Transform container;
	public Transform containerPos;
	public Transform Cam;
	public void Start ()
	{
		Katy = GameObject.FindWithTag("Player").transform;
		Trex = GameObject.Find("MamanTRex").transform;
		container = GameObject.Find("container_trex").transform;
		container.transform.active = (false);
		containerPos = GameObject.Find("containerPos").transform;
		done = (false);
		Cam = GameObject.FindWithTag("CamCont").transform;
		Cam.active = (false);
	}
	public void Update ()
	{
		var  x = true;
		// Fires only while done is false, so the sequence cannot restart while the animation runs.
		if (Vector3.Distance(Katy.transform.position, Trex.transform.position) < 30 && !done && RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(transform.GetComponent("liane"), "IsOn"), true) && !done)
		{
			container.active = (true);
			container.transform.position = containerPos.transform.position;
			UnityRuntimeServices.Invoke(container.transform.GetComponent("Animation"), "Play", new object[]{"demo"}, typeof(MonoBehaviour));
			RuntimeServices.SetProperty(Katy.GetComponent("ScriptEnregistrement"), "phaseDeJeu", 4);
			Trex.transform.position = GameObject.Find("Cache").transform.position;
			RuntimeServices.SetProperty(Trex.GetComponent("ComeToMe"), "enabled", false);
			done = (true);
			Cam.active = (true);
		}
		// When the container animation stops, this respawns the player and T-rex, parks the
		// container, hides the camera, destroys the rope and deactivates "Tarzan".
		if (done == x && !container.animation.isPlaying)
		{
			Katy.transform.position = GameObject.Find("RespKaty").transform.position;
			container.transform.position = GameObject.Find("Cache").transform.position;
			Cam.active = (false);
			UnityRuntimeServices.Invoke(GameObject.Find("teteliane").transform.GetComponent("ropeliane"), "DestroyRope", new object[0], typeof(MonoBehaviour));
			GameObject.Find("Tarzan").active = (false);
			// Disabling this component stops Update, so the reset runs only once.
			RuntimeServices.SetProperty(transform.GetComponent("AnimPiegeTrex"), "enabled", false);
			Trex.transform.position = GameObject.Find("RespTrex").transform.position;
		}
	}
	public void Main ()
	{
	}
}
