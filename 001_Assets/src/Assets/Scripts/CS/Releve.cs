/*
 * Once on and past nexttime, plays Chute backwards from its end so the object gets up. A second
 * later it resets the clip speed, starts Replacement, turns itself off and schedules nexttime rate
 * seconds ahead.
 */
using System;

[Serializable]
public class Releve : UnityEngine.MonoBehaviour
{
	public int nexttime = 0;
	public float rate;
	public bool on =false;
	public int first =0;

	public void Update()
	{
		if (on && UnityEngine.Time.time > nexttime)
		{
		// first makes the reverse playback start only once per cycle.
		if (first == 0)
		{
		    transform.animation["Chute"].speed = -1;
			transform.animation["Chute"].time = transform.animation["Chute"].length;
			((dynamic)transform.GetComponent("Animation")).Play("Chute");
			first =1;
		}
		if(UnityEngine.Time.time > (nexttime + 1))
		{
			transform.animation["Chute"].speed = 1;
			transform.animation["Chute"].time = transform.animation["Chute"].length;
			((dynamic)transform.GetComponent("Replacement")).on = true;
			on = false;
			nexttime = (int)(UnityEngine.Time.time + rate);
			first =0;
		}
		}
	}

}
