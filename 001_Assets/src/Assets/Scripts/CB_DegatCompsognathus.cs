/*
 * Counts compsognathus bites in a static counter that the attack script raises, and draws one
 * full-screen overlay per counted bite. Once the counter reaches CB_MaxDegat it is reset and game
 * over is flagged. While the player is escaping the pack, one bite is removed every five seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class CB_DegatCompsognathus : MonoBehaviour
{
	public static int CB_CompteurNombreMorsure;

	public int CB_MaxDegat;

	public Texture2D[] CB_TextureDegat;

	private float CB_TimerDegatAbsorbe;

	public CB_DegatCompsognathus()
	{
		CB_TextureDegat = new Texture2D[CB_CompteurNombreMorsure];
	}

	public void Start()
	{
		CB_TimerDegatAbsorbe = 0f;
	}

	public void OnGUI()
	{
		GUI.depth = 10;
		if (CB_CompteurNombreMorsure != CB_MaxDegat)
		{
			for (int i = 0; i < CB_CompteurNombreMorsure; i++)
			{
				if (CB_TextureDegat[i] != null)
				{
					GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), CB_TextureDegat[i]);
				}
			}
		}
	}

	public void Update()
	{
		if (CB_CompteurNombreMorsure == CB_MaxDegat)
		{
			CB_CompteurNombreMorsure = 0;
			CB_LandevikMort.CB_LandevikGameOver = true;
		}
		// The timer advances only while the player escapes and keeps its value otherwise, so a
		// partly filled five-second interval resumes later.
		if (CB_CompteurNombreMorsure != 0 && CB_UpdateMeute.CB_PlayerEscape)
		{
			if (!(CB_TimerDegatAbsorbe < 5f))
			{
				if (CB_TimerDegatAbsorbe > 5f)
				{
					CB_TimerDegatAbsorbe = 0f;
					CB_CompteurNombreMorsure--;
				}
			}
			else
			{
				CB_TimerDegatAbsorbe += Time.deltaTime;
			}
		}
	}

	public void Main()
	{
	}
}
