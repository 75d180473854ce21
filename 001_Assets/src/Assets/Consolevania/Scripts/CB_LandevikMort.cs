/*
 * Shows a full-screen game-over texture while the static CB_LandevikGameOver flag is set, for
 * CB_TimeAffichageTextureGameOver seconds. During that time it holds this object at
 * CB_FindNearestCheckpoint's nearest checkpoint. Update advances the timer, and OnGUI clears the
 * flag and the timer once the limit is passed.
 */
using System;
using UnityEngine;

[Serializable]
public class CB_LandevikMort : MonoBehaviour
{
	public static bool CB_LandevikGameOver;

	public Texture2D CB_TextureGameOver;

	public float CB_TimeAffichageTextureGameOver;

	private float CB_Timer;

	public virtual void Start()
	{
		CB_Timer = 0f;
	}

	public virtual void OnGUI()
	{
		GUI.depth = 0;
		if (CB_LandevikGameOver && CB_Timer < CB_TimeAffichageTextureGameOver)
		{
			if ((bool)CB_TextureGameOver)
			{
				GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), CB_TextureGameOver);
			}
			// The position is set again on every OnGUI call in the window, so the object is pinned
			// to the checkpoint until it ends.
			transform.position = CB_FindNearestCheckpoint.CB_NearestCheckpoint.transform.position;
		}
		if (CB_Timer > CB_TimeAffichageTextureGameOver)
		{
			CB_Timer = 0f;
			CB_LandevikGameOver = false;
		}
	}

	public virtual void Update()
	{
		if (CB_LandevikGameOver && CB_Timer < CB_TimeAffichageTextureGameOver) CB_Timer += Time.deltaTime;
	}

	public void Main()
	{
	}
}
