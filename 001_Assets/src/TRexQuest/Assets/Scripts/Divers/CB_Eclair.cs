/*
 * Runs a lightning effect. Each frame has a 1 in 3500 chance (0 to 3499) to strike, which shows
 * the bolt, cloud and flash light, turns fog off and plays the sound at CB_Suivre. The bolt keeps
 * its first material for 0.2 s of accumulated frame time, then takes the second material and
 * shrinks along x until it reaches zero. At that point everything is hidden and fog comes back on.
 * While idle, the object follows CB_Suivre at the offset measured in Start.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CB_Eclair : MonoBehaviour
{
	public GameObject CB_Nuage;

	public GameObject CB_Flash;

	public GameObject ad;

	public Material[] CB_Material;

	public bool CB_LookAt;

	public GameObject CB_Suivre;

	public float CB_VitesseEclair;

	public AudioClip CB_Son;

	private bool CB_Phase1;

	private bool CB_Phase2;

	private float CB_Timer;

	private GameObject CB_Player;

	private Vector3 CB_Pos;

	public CB_Eclair()
	{
		CB_Material = new Material[2];
	}

	public virtual void Start()
	{
		CB_Phase1 = false;
		CB_Phase2 = false;
		CB_Timer = 0;
		CB_Player = GameObject.FindWithTag("Player");
		CB_Pos = transform.position - CB_Suivre.transform.position;
	}

	public virtual void Update()
	{
		if ( UnityEngine.Random.Range(0, 3500) == 0 ) {
			ActivationEclair();
		}
		if ( CB_LookAt ) {
			ad.transform.LookAt(CB_Player.transform);
		}
		Quaternion rotation = ad.transform.localRotation;
		rotation.x = 0;
		ad.transform.localRotation = rotation;
		if ( CB_Phase1 ) {
			if ( CB_Timer >= 0.2f ) {
				CB_Phase1 = false;
				CB_Phase2 = true;
				ad.renderer.material = CB_Material[1];
				CB_Timer = 0;
			}
			else {
				CB_Timer += Time.deltaTime;
			}
		}
		else {
			if ( CB_Phase2 ) {
				Vector3 echelle = ad.transform.localScale;
				// After a reset x is 0.5, so it drops to 0.1 and then to -0.3, which ends phase 2
				// on its second frame.
				echelle.x -= 0.4f;
				ad.transform.localScale = echelle;
				if ( ad.transform.localScale.x <= 0 ) {
					ReinitialisationEclair();
				}
				else {
					CB_Timer += Time.deltaTime;
				}
			}
			else {
				transform.position = CB_Suivre.transform.position + CB_Pos;
			}
		}
	}

	public virtual void ActivationEclair()
	{
		CB_Phase1 = true;
		ad.renderer.enabled = true;
		CB_Nuage.renderer.enabled = true;
		((Light)(CB_Flash.GetComponent( typeof(Light) ))).enabled = true;
		RenderSettings.fog = false;
		if ( (bool)(CB_Son)  ) {
			AudioSource.PlayClipAtPoint(CB_Son, CB_Suivre.transform.position, 0.7f);
		}
	}

	public virtual void ReinitialisationEclair()
	{
		CB_Phase1 = false;
		CB_Phase2 = false;
		Vector3 echelle = ad.transform.localScale;
		echelle.x = 0.5f;
		ad.transform.localScale = echelle;
		ad.renderer.material = CB_Material[0];
		ad.renderer.enabled = false;
		CB_Nuage.renderer.enabled = false;
		((Light)(CB_Flash.GetComponent( typeof(Light) ))).enabled = false;
		RenderSettings.fog = true;
		CB_Timer = 0;
	}

	public virtual void Main()
	{
	}
}
