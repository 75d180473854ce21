/*
 * Sets the Phase_Finale object's _IsInBoue flag true when a collider tagged "Player" enters this
 * trigger, and false when it leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class InBoue : MonoBehaviour
{
	public void Update()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			GameObject.Find("Phase_Finale").GetComponent<Phase_Finale>()._IsInBoue = true;
		}
	}

	public void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player")
		{
			GameObject.Find("Phase_Finale").GetComponent<Phase_Finale>()._IsInBoue = false;
		}
	}
}
