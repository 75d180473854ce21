/*
 * Activates the checkpoint once its glyph object is gone, and removes the glyph at start if the
 * checkpoint is already active.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CB_Checkpoint : MonoBehaviour
{
	public GameObject CB_GlypheCheckpoint;

	public bool CB_CheckpointActivate;

	public virtual void Start()
	{
		if ( CB_CheckpointActivate ) {
			UnityEngine.Object.Destroy(CB_GlypheCheckpoint);
		}
	}

	public virtual void Update()
	{
		// A destroyed or unassigned glyph tests false here, so removing it anywhere activates the
		// checkpoint on the next frame.
		if ( !(CB_CheckpointActivate) && !CB_GlypheCheckpoint ) {
			CB_CheckpointActivate = true;
		}
	}

	public virtual void Main()
	{
	}
}
