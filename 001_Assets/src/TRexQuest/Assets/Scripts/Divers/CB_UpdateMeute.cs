/*
 * Keeps a static flag that records whether the player is outside this trigger volume. When the
 * player leaves, every direct child that has a CB_IACompsognathus is told to reinitialise.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CB_UpdateMeute : MonoBehaviour
{
	public static bool CB_PlayerEscape;

	public virtual void OnGUI()
	{
	}

	public virtual void OnTriggerExit( Collider other )
	{
		if ( other.gameObject.tag == "Player" ) {
			CB_PlayerEscape = true;
			// Only direct children are visited, not deeper descendants.
			foreach ( Transform CB_Dino_Enfant in transform ) {
				if ( RuntimeServices.ToBool(CB_Dino_Enfant.GetComponent( typeof(CB_IACompsognathus) )) ) {
					((CB_IACompsognathus)(CB_Dino_Enfant.GetComponent( typeof(CB_IACompsognathus) ))).CB_ReinitialisationCompsognathus();
				}
			}
		}
	}

	public virtual void OnTriggerEnter( Collider other )
	{
		if ( other.gameObject.tag == "Player" ) {
			CB_PlayerEscape = false;
		}
	}

	public virtual void Main()
	{
	}
}
