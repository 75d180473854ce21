/*
 * Runs a one-shot timed effect. The first Update calls ActivationEclair, which shows the CB_Eclair
 * and CB_Nuage renderers, enables the CB_Flash light, turns scene fog off and plays CB_Son. Update
 * then holds phase 1 for 0.2 seconds and swaps to CB_Material[1]. In phase 2 it shrinks
 * CB_Eclair's x scale each frame until ReinitialisationEclair hides everything and restores fog.
 * While neither phase runs, the object is pinned to its start position, and setting once true
 * again replays the sequence.
 */
using System;
using UnityEngine;

[Serializable]
public class EclairLocalise : MonoBehaviour
{
	public GameObject CB_Nuage;

	public GameObject CB_Flash;

	public GameObject CB_Eclair;

	public Material[] CB_Material = new Material[2];

	public bool CB_LookAt;

	public float CB_VitesseEclair;

	public AudioClip CB_Son;

	private bool CB_Phase1;

	private bool CB_Phase2;

	private float CB_Timer;

	private GameObject CB_Player;

	private Vector3 CB_Pos;

	public bool once;

	public void Start()
	{
		once = true;
		CB_Phase1 = false;
		CB_Phase2 = false;
		CB_Timer = 0f;
		CB_Player = GameObject.FindWithTag("Player");
		CB_Pos = base.transform.position;
		CB_Eclair.transform.localScale = new Vector3(0.3f, CB_Eclair.transform.localScale.y, CB_Eclair.transform.localScale.z);
	}

	public void Update()
	{
		if (once)
		{
			ActivationEclair();
			once = false;
		}
		if (CB_LookAt)
		{
			CB_Eclair.transform.LookAt(CB_Player.transform);
		}
		// Zeroes the raw quaternion x component every frame, after any LookAt, without
		// renormalizing.
		CB_Eclair.transform.localRotation = new Quaternion(0f, CB_Eclair.transform.localRotation.y, CB_Eclair.transform.localRotation.z, CB_Eclair.transform.localRotation.w);
		if (CB_Phase1)
		{
			if (CB_Timer >= 0.2f)
			{
				CB_Phase1 = false;
				CB_Phase2 = true;
				CB_Eclair.renderer.material = CB_Material[1];
				CB_Timer = 0f;
			}
			else
			{
				CB_Timer += Time.deltaTime;
			}
		}
		else if (CB_Phase2)
		{
			// The step is a fixed 0.4 per frame, not scaled by time: from Start's 0.3 the width
			// goes to -0.1 on the first phase-2 frame, so phase 2 lasts one frame.
			float x = CB_Eclair.transform.localScale.x - 0.4f;
			CB_Eclair.transform.localScale = new Vector3(x, CB_Eclair.transform.localScale.y, CB_Eclair.transform.localScale.z);
			if (CB_Eclair.transform.localScale.x <= 0f)
			{
				ReinitialisationEclair();
			}
			else
			{
				CB_Timer += Time.deltaTime;
			}
		}
		else
		{
			base.transform.position = CB_Pos;
		}
	}

	public void ActivationEclair()
	{
		CB_Phase1 = true;
		CB_Eclair.renderer.enabled = true;
		CB_Nuage.renderer.enabled = true;
		CB_Flash.GetComponent<Light>().enabled = true;
		RenderSettings.fog=false;
		if ((bool)CB_Son)
		{
			AudioSource.PlayClipAtPoint(CB_Son, InGame.ListenerInGame.transform.position);
		}
	}

	public void ReinitialisationEclair()
	{
		CB_Phase1 = false;
		CB_Phase2 = false;
		CB_Eclair.transform.localScale = new Vector3(0.2f, CB_Eclair.transform.localScale.y, CB_Eclair.transform.localScale.z);
		CB_Eclair.renderer.material = CB_Material[0];
		CB_Eclair.renderer.enabled = false;
		CB_Nuage.renderer.enabled = false;
		CB_Flash.GetComponent<Light>().enabled=false;
		RenderSettings.fog=true;
		CB_Timer = 0f;
	}
}
