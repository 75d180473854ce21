/*
 * Plays a random clip from Son at random intervals of 0 to 19 whole seconds. It plays at CB_Pos if
 * that is set, otherwise at this object, using the volume from the matching VolumeSon entry.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Randomplay : MonoBehaviour
{
	public int CB_NombreSon;

	public AudioClip[] Son;

	public float[] VolumeSon;

	public GameObject CB_Pos;

	private int Rand;

	private float Timer;

	private float TimerRand;

	public Randomplay()
	{
		Son = new AudioClip[CB_NombreSon];
		VolumeSon = new float[CB_NombreSon];
	}

	public virtual void Start()
	{
		Timer = 0f;
		// The int Range excludes 20; a draw of 0 makes the first check in Update pass at once.
		TimerRand = UnityEngine.Random.Range(0, 20);
	}

	public virtual void Update()
	{
		if (!(Timer < TimerRand))
		{
			Vector3 position = default(Vector3);
			// Rand indexes both arrays, so Son and VolumeSon each need at least CB_NombreSon
			// entries.
			Rand = UnityEngine.Random.Range(0, CB_NombreSon);
			if ((bool)CB_Pos)
			{
				position = CB_Pos.transform.position;
			}
			else
			{
				position = transform.position;
			}
			TimerRand = UnityEngine.Random.Range(0, 20);
			Timer = 0f;
			AudioClip clip = Son[RuntimeServices.NormalizeArrayIndex(Son, Rand)];
			AudioSource.PlayClipAtPoint(clip, position, VolumeSon[RuntimeServices.NormalizeArrayIndex(VolumeSon, Rand)]);
		}
		Timer += Time.deltaTime;
	}

	public void Main()
	{
	}
}
