/*
 * Flee behaviour run from Update in three steps: a distance check, a cool-down, and a check
 * whether CB_Tir.CB_Cible is this object. Within 15 units of the Player-tagged object, or when
 * targeted, the Cage component gets vitesse 10 and the child Animation plays idle0. After the
 * player leaves, a 3 second wait passes and then vitesse returns to 4 and idle plays.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public class CB_IAStegosaure : MonoBehaviour
{
	private bool CB_JoueurRepere;

	private bool CB_ChangementEtat;

	private float CB_TimerChangementEtat;

	private GameObject CB_Player;

	public void Start()
	{
		CB_JoueurRepere = false;
		CB_ChangementEtat = false;
		CB_TimerChangementEtat = 0f;
		CB_Player = GameObject.FindWithTag("Player");
	}

	public void CheckDistanceDinoPlayer()
	{
		// Leaving range sets a pending change only once, because CB_JoueurRepere is cleared here.
		if (Vector3.Distance(CB_Player.transform.position, transform.position) < 15) StegosaureActiveFuite(); else if (!(Vector3.Distance(CB_Player.transform.position, transform.position) < 15) && CB_JoueurRepere)
		{
			CB_JoueurRepere = false;
			CB_ChangementEtat = true;
		}
	}

	public void Update()
	{
		CheckDistanceDinoPlayer();
		StopFuite();
		ShootStegosaure();
	}

	public void StegosaureActiveFuite()
	{
		RuntimeServices.SetProperty(GetComponent("Cage"), "vitesse", 10);
		GetComponentInChildren<Animation>().Play("idle0");
		CB_JoueurRepere = true;
		CB_ChangementEtat = true;
	}

	public void StopFuite()
	{
		// The timer also runs while the player stays near and stops growing at 3. For example,
		// after 5 seconds close by, the first frame after the player leaves goes straight back to
		// the slow state.
		if (CB_ChangementEtat && !(CB_TimerChangementEtat < 3))
		{
			if (!CB_JoueurRepere)
			{
				RuntimeServices.SetProperty(GetComponent("Cage"), "vitesse", 4);
				GetComponentInChildren<Animation>().Play("idle");
				CB_TimerChangementEtat = 0f;
				CB_ChangementEtat = false;
			}
		} else if (CB_ChangementEtat) CB_TimerChangementEtat += Time.deltaTime;
	}

	public void ShootStegosaure()
	{
		if (CB_Tir.CB_Cible == transform.gameObject) StegosaureActiveFuite();
	}

	public void Main()
	{
	}
}
