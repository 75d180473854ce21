/*
 * Sets Etat to 1 when a Player-tagged collider enters the trigger and back to 0 when it leaves.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
 
[System.Serializable]
public class Trigger_1 : MonoBehaviour
{
	public int Etat;
	public void Awake ()
	{
		Etat = 0;
	}
	public void OnTriggerEnter ( Collider other  )
	{
		if (other.tag == "Player")
		{
			Etat = 1;
		}
	}
	public void OnTriggerExit ( Collider other  )
	{
		if (other.tag == "Player")
		{
			Etat = 0;
		}
	}
	public void Update ()
	{
	}
	public void Main ()
	{
	}
}
