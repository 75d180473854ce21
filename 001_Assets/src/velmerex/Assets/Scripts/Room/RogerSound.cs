/*
 * Whenever any collider enters this trigger, plays `cri` at the position of the object tagged
 * Player, not at the trigger's own position.
 */
using System;
using UnityEngine;

[Serializable]
public class RogerSound : MonoBehaviour
{
	public AudioClip cri ;


	public void OnTriggerEnter(Collider other)
	{
		AudioSource.PlayClipAtPoint(cri,GameObject.FindWithTag("Player").transform.position);
	}

	public void  Update (){}

	public void  Main (){}
}
