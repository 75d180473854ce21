/*
 * Enables this object's SetTexteEvent component only while the key named in Touche is held, and
 * disables it on every other frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class e : MonoBehaviour
{
	public string Touche;

	public virtual void Update()
	{
		if (Input.GetKey(Touche))
		{
			RuntimeServices.SetProperty(GetComponent("SetTexteEvent"), "enabled", true);
		}
		else
		{
			RuntimeServices.SetProperty(GetComponent("SetTexteEvent"), "enabled", false);
		}
	}

	public void Main()
	{
	}
}
