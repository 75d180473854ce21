/*
 * Drives one compsognathus: once the player comes within 20 units it speeds up its Cage wandering,
 * then randomly lunges, bites and returns, each bite raising
 * CB_DegatCompsognathus.CB_CompteurNombreMorsure. The static CB_AttaqueEnCour is shared by every
 * instance, so only one creature lunges at a time. Being targeted through CB_Tir, or trampled with
 * C while in reach, sets CB_Shooted, after which the creature staggers, falls asleep and removes
 * its own AI, Cage and Rigidbody. Approach and attack are skipped while
 * CB_UpdateMeute.CB_PlayerEscape is set.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CB_IACompsognathus : MonoBehaviour
{
	private GameObject CB_Player;

	private bool CB_PlayerFind;

	private bool CB_Shooted;

	private bool CB_AttackActivate;

	private bool CB_JoueurAPortee;

	private float CB_VitesseAttaque;

	private float CB_Timer;

	public AudioClip CB_SonGriffe;

	public static bool CB_AttaqueEnCour;

	public void Start()
	{
		CB_Player = GameObject.FindWithTag("Player");
		CB_Timer = 0f;
		CB_VitesseAttaque = 0.001f;
		CB_AttackActivate = false;
		CB_JoueurAPortee = false;
		CB_AttaqueEnCour = false;
		CB_PlayerFind = false;
		CB_Player.transform.animation["Trample"].speed = 3f;
	}

	public void Update()
	{
		if (!CB_UpdateMeute.CB_PlayerEscape)
		{
			if (CB_PlayerFind && !CB_Shooted)
			{
				CompsognathusAttack();
			}
			if (!CB_PlayerFind && Vector3.Distance(CB_Player.transform.position, transform.position) < 20f)
			{
				PlayerFindByCompsognathus();
			}
		}
		ShootCompsognathus();
		TrampleCompsognathus();
	}

	public void TrampleCompsognathus()
	{
		// Trampling works only while CB_JoueurAPortee is set, which happens when Attaque starts
		// within 1.5 units; the player controller disabled here is re-enabled by
		// ShootCompsognathus once Titube ends.
		if (Input.GetKeyUp(KeyCode.C) && CB_JoueurAPortee)
		{
			RuntimeServices.SetProperty(CB_Player.GetComponent("Player_Controller"), "enabled", false);
			CB_Player.GetComponent<Animation>().Play("Trample");
			CB_AttackActivate = false;
			CB_JoueurAPortee = false;
			CB_AttaqueEnCour = false;
			CB_Shooted = true;
			GetComponentInChildren<Animation>().Play("Titube");
			RuntimeServices.SetProperty(GetComponent("Cage"), "enabled", false);
			// Layer 2 is Unity's built-in Ignore Raycast layer, so the stunned creature is skipped
			// by default raycasts.
			transform.gameObject.layer = 2;
		}
	}

	public void ShootCompsognathus()
	{
		if (CB_Tir.CB_Cible == transform.gameObject && !CB_Shooted)
		{
			CB_AttaqueEnCour = false;
			CB_Shooted = true;
			GetComponentInChildren<Animation>().Play("Titube");
			RuntimeServices.SetProperty(GetComponent("Cage"), "enabled", false);
			transform.gameObject.layer = 2;
			CB_Player.GetComponent<Animation>().Play("Stand01");
		}
		else if (CB_Shooted && !GetComponent<Animation>().IsPlaying("Titube"))
		{
			// Reached on a later frame, after Titube has finished; because this component destroys
			// itself below, the branch runs once.
			RuntimeServices.SetProperty(CB_Player.GetComponent("Player_Controller"), "enabled", true);
			GetComponent<Animation>().Play("Dors");
			RuntimeServices.SetProperty(GetComponent<Collider>(), "radius", 0.1f);
			Collider colliderCorps = GetComponent<Collider>();
			// The collider's center is read, set to y = 0 and written back, lowering the shrunken
			// collider.
			Vector3 centre = (Vector3)RuntimeServices.GetProperty(colliderCorps, "center");
			centre.y = 0f;
			RuntimeServices.SetProperty(colliderCorps, "center", centre);
			UnityEngine.Object.Destroy(GetComponent("Cage"));
			UnityEngine.Object.Destroy(GetComponent("CB_IACompsognathus"));
			UnityEngine.Object.Destroy(GetComponent<Rigidbody>());
		}
	}

	public void PlayerFindByCompsognathus()
	{
		RuntimeServices.SetProperty(GetComponent("Cage"), "vitesse", 8);
		RuntimeServices.SetProperty(GetComponent("Cage"), "tailleZone", 2);
		GetComponent<Animation>().Play("Course");
		CB_PlayerFind = true;
	}

	public void CompsognathusAttack()
	{
		// Random.Range with int bounds excludes 250, so each eligible frame has a 1 in 250 chance
		// to start a lunge.
		if (UnityEngine.Random.Range(0, 250) == 0 && !CB_AttackActivate && !CB_AttaqueEnCour)
		{
			RuntimeServices.SetProperty(GetComponent("Cage"), "enabled", false);
			CB_AttackActivate = true;
			CB_AttaqueEnCour = true;
		}
		if (CB_AttackActivate)
		{
			// CB_Timer is zeroed on every approach frame below, so the 2.2 seconds count only once
			// the creature is in reach or playing Attaque; then the bite is scored and wandering
			// resumes.
			if (CB_Timer > 2.2f)
			{
				GetComponent<Animation>().Play("Course");
				RuntimeServices.SetProperty(GetComponent("Cage"), "enabled", true);
				RuntimeServices.SetProperty(GetComponent("Cage"), "vitesse", 8);
				CB_AttackActivate = false;
				CB_JoueurAPortee = false;
				CB_AttaqueEnCour = false;
				CB_VitesseAttaque = 0.001f;
				CB_Timer = 0f;
				CB_DegatCompsognathus.CB_CompteurNombreMorsure++;
				if (CB_SonGriffe != null)
				{
					AudioSource.PlayClipAtPoint(CB_SonGriffe, transform.position);
				}
			}
			else if (Vector3.Distance(transform.position, CB_Player.transform.position) < 1.5f && !GetComponent<Animation>().IsPlaying("Attaque"))
			{
				GetComponent<Animation>().Play("Attaque");
				CB_JoueurAPortee = true;
			}
			else if (!GetComponent<Animation>().IsPlaying("Attaque") && !CB_JoueurAPortee)
			{
				// The Lerp fraction grows by 0.001 each frame, so the approach accelerates: the
				// first step covers 0.1% of the gap, the tenth 1%.
				transform.position = Vector3.Lerp(transform.position, CB_Player.transform.position, CB_VitesseAttaque);
				transform.LookAt(CB_Player.transform.position);
				CB_VitesseAttaque += 0.001f;
				CB_Timer = 0f;
			}
			CB_Timer += Time.deltaTime;
		}
	}

	public void CB_ReinitialisationCompsognathus()
	{
		// Returns the creature to slow wandering (speed 1.5, zone 5) and clears every attack flag,
		// including the shared CB_AttaqueEnCour.
		CB_PlayerFind = false;
		RuntimeServices.SetProperty(GetComponent("Cage"), "enabled", true);
		RuntimeServices.SetProperty(GetComponent("Cage"), "vitesse", 1.5f);
		RuntimeServices.SetProperty(GetComponent("Cage"), "tailleZone", 5);
		GetComponent<Animation>().Play("Marche");
		CB_AttackActivate = false;
		CB_JoueurAPortee = false;
		CB_AttaqueEnCour = false;
		CB_VitesseAttaque = 0.001f;
		CB_Timer = 0f;
	}

	public void Main()
	{
	}
}
