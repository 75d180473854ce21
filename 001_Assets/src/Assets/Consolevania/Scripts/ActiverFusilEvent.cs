/*
 * Shows a floating pickup message while the player is inside this trigger. Start sets up the
 * AfficherTexte component once, with a 400x30 box centred on screen, and leaves it hidden.
 * Entering shows the text and destroys the scene object named fusil_hypoderm_Chasmausaure. Leaving
 * hides the text again and disables this component.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ActiverFusilEvent : MonoBehaviour
{
	private GameObject HUD;

	public virtual void Start()
	{
		// The centre is half the screen size, e.g. (640, 360) on a 1280x720 screen. These calls
		// reach AfficherTexte by method name at run time, so a renamed target method fails only
		// when the call runs.
		UnityRuntimeServices.Invoke(GetComponent("AfficherTexte"), "CB_SetNewTexteFlottant", new object[3]
		{
			new Vector2((float)Screen.width * 0.5f, (float)Screen.height * 0.5f),
			new Vector2(400f, 30f),
			"Munitions Recuperees"
		}, typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(GetComponent("AfficherTexte"), "CB_SetActive", new object[2] { 1, false }, typeof(MonoBehaviour));
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			UnityRuntimeServices.Invoke(GetComponent("AfficherTexte"), "CB_SetActive", new object[2] { 1, true }, typeof(MonoBehaviour));
			UnityEngine.Object.Destroy(GameObject.Find("fusil_hypoderm_Chasmausaure"));
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			UnityRuntimeServices.Invoke(GetComponent("AfficherTexte"), "CB_SetActive", new object[2] { 1, false }, typeof(MonoBehaviour));
			// The component is disabled only on exit, so the message stays shown for as long as
			// the player remains in the trigger.
			RuntimeServices.SetProperty(GetComponent("ActiverFusilEvent"), "enabled", false);
		}
	}

	public void Main()
	{
	}
}
