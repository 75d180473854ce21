/*
 * Refills the player's CB_Tir ammo, setting NbTir to CB_MaxFlechette, when the player enters with
 * less than the maximum. A pickup that is not infinite then turns itself off. It marks itself
 * used, tells each child's CB_Glyphe to disappear and disables its CB_Halo. Once the player
 * leaves, it turns its collider solid.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CB_Munition : MonoBehaviour
{
	public bool CB_Infinite;

	public AudioClip CB_SonRecharge;

	private bool CB_Actif;

	private GameObject CB_Player;

	public virtual void Start()
	{
		CB_Actif = true;
		CB_Player = GameObject.FindWithTag("Player");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// The comparison on the CB_Tir fields is made late-bound. With a full clip the pickup does
		// nothing and stays active for later.
		if (other.gameObject.tag == "Player" && CB_Actif && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetProperty(CB_Player.GetComponent("CB_Tir"), "NbTir"), RuntimeServices.GetProperty(CB_Player.GetComponent("CB_Tir"), "CB_MaxFlechette"))))
		{
			if (!CB_Infinite)
			{
				CB_Actif = false;
				foreach (Transform child in transform)
				{
					RuntimeServices.SetProperty(child.gameObject.GetComponent("CB_Glyphe"), "CB_DisparitionGlyphe", true);
				}
				RuntimeServices.SetProperty(GetComponent("CB_Halo"), "enabled", false);
			}
			if ((bool)CB_SonRecharge)
			{
				AudioSource.PlayClipAtPoint(CB_SonRecharge, transform.position);
			}
			RuntimeServices.SetProperty(CB_Player.GetComponent("CB_Tir"), "NbTir", RuntimeServices.GetProperty(CB_Player.GetComponent("CB_Tir"), "CB_MaxFlechette"));
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player" && !CB_Actif)
		{
			// Waiting for the exit means the collider never turns solid while the player is still
			// overlapping it.
			RuntimeServices.SetProperty(collider, "isTrigger", false);
		}
	}

	public void Main()
	{
	}
}
