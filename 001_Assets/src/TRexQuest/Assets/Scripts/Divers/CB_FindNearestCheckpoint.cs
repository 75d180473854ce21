/*
 * Keeps, in a static field, the activated checkpoint child that is nearest the player. It starts
 * from CB_FirstCheckPoint and checks every direct child named "Checkpoint" again each frame.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CB_FindNearestCheckpoint : MonoBehaviour
{
	public GameObject CB_FirstCheckPoint;

	public static GameObject CB_NearestCheckpoint;

	private GameObject CB_Player;

	public virtual void Start()
	{
		CB_Player = GameObject.FindWithTag("Player");
		CB_NearestCheckpoint = CB_FirstCheckPoint;
		RecoverNearestCheckpoint();
	}

	public virtual void Update()
	{
		RecoverNearestCheckpoint();
		Debug.DrawLine(CB_Player.transform.position, CB_NearestCheckpoint.transform.position);
	}

	public virtual void RecoverNearestCheckpoint()
	{
		// Each child is measured against the current choice from the player's present position, so
		// the choice changes only when another activated checkpoint is strictly closer; on a tie
		// the current one stays. The activation flag is read through a late-bound property lookup.
		foreach ( Transform CB_Enfant in transform ) {
			if ( CB_Enfant.name == "Checkpoint" && RuntimeServices.ToBool(RuntimeServices.GetProperty(CB_Enfant.GetComponent( typeof(CB_Checkpoint) ), "CB_CheckpointActivate")) && (Vector3.Distance(CB_Player.transform.position, CB_NearestCheckpoint.transform.position) > Vector3.Distance(CB_Player.transform.position, CB_Enfant.transform.position)) ) {
				CB_NearestCheckpoint = CB_Enfant.gameObject;
			}
		}
	}

	public virtual void Main()
	{
	}
}
