/*
 * Sets Etat to 1 while an object named exactly "TREX" is inside the trigger and 0 when it leaves.
 * The match is by GameObject name, not tag.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
 
[System.Serializable]
public class TriggerPiege : MonoBehaviour
{
	public int Etat;
	public void Awake ()
	{
		Etat = 0;
	}
	public void Start ()
	{
	}
	public void OnTriggerEnter ( Collider other  )
	{
		if (other.gameObject.name == "TREX")
		{
			Etat = 1;
		}
	}
	/// <summary>
	/// Sets the flag again every step that TREX stays inside, so it stays 1 even if changed
	/// elsewhere.
	/// </summary>
	public void OnTriggerStay ( Collider other  )
	{
		if (other.gameObject.name == "TREX")
		{
			Etat = 1;
		}
	}
	public void OnTriggerExit ( Collider other  )
	{
		if (other.gameObject.name == "TREX")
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
