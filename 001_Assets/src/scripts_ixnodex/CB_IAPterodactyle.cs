/*
 * When CB_Tir.CB_Cible is this object, sets CB_fSpeed on the CB_RandomMove component to 200, sets
 * its CB_iTimerChangeDirection to 0, and starts a 3 second timer. When the timer expires,
 * CB_fSpeed goes back to 100.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public class CB_IAPterodactyle : MonoBehaviour
{
	private bool CB_ChangementEtat;

	private float CB_TimerChangementEtat;

	public void Update()
	{
		// Repeat hits do not reset the timer, so after 3 seconds 100 is set and then 200 again in
		// the same frame while still targeted.
		if (CB_ChangementEtat && !(CB_TimerChangementEtat < 3))
		{
			RuntimeServices.SetProperty(GetComponent("CB_RandomMove"), "CB_fSpeed", 100);
			CB_TimerChangementEtat = 0f;
			CB_ChangementEtat = false;
		} else if (CB_ChangementEtat) CB_TimerChangementEtat += Time.deltaTime;
		PteroShooted();
	}

	public void PteroShooted()
	{
		if (CB_Tir.CB_Cible == transform.gameObject)
		{
			CB_ChangementEtat = true;
			RuntimeServices.SetProperty(GetComponent("CB_RandomMove"), "CB_fSpeed", 200);
			RuntimeServices.SetProperty(GetComponent("CB_RandomMove"), "CB_iTimerChangeDirection", 0);
		}
	}

	public void Main()
	{
	}
}
