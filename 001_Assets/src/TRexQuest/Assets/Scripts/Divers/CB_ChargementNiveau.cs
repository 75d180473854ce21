/*
 * Loads the scene named in CB_SceneACharger when anything enters this object's trigger.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CB_ChargementNiveau : MonoBehaviour
{
	public string CB_SceneACharger;

	public virtual void OnTriggerEnter()
	{
		Application.LoadLevel(CB_SceneACharger);
	}

	public virtual void Main()
	{
	}
}
