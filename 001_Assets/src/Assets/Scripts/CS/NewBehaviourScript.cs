/*
 * Each frame, checks this object's position against the Arene-tagged object. On entering the
 * 60-unit box, it arms the T-rex charge to fire ten seconds later; ok keeps this to once per
 * entry. On leaving, it disarms the charge. When vie is 0, the object returns to the
 * respawn-tagged point and vie resets to 1.
 */
using System;

[Serializable]
public class NewBehaviourScript : UnityEngine.MonoBehaviour
{
	public int ok = 0;
	public int vie = 1;
	public void Update ()
	{
		UnityEngine.Transform trex = UnityEngine.GameObject.FindWithTag("TREX").transform;
		UnityEngine.Transform arene = UnityEngine.GameObject.FindWithTag("Arene").transform;
		if (abs(transform.position.x - arene.position.x) < 60)
        {
			if (abs(transform.position.z - arene.position.z) < 60 && ok == 0)
			{
				((dynamic)trex.GetComponent("Charge")).nexxtime = UnityEngine.Time.time + 10;
				((dynamic)trex.GetComponent("Charge")).on = true;
				ok = 1;
			}	
		}
		// Leaving needs both distances above 60: being outside on one axis only neither starts nor
		// stops the charge, and a rounded distance of exactly 60 does neither.
		if (abs(transform.position.x - arene.position.x) > 60)
        {
			if (abs(transform.position.z - arene.position.z) > 60)
			{
				((dynamic)trex.GetComponent("Charge")).nexxtime = UnityEngine.Time.time + 5;
				((dynamic)trex.GetComponent("Charge")).on = false;
				ok = 0;
			}	
		}
		if (vie == 0)
		{
			ok=0;
			UnityEngine.Transform respawn = UnityEngine.GameObject.FindWithTag("respawn").transform;
			transform.position = respawn.position;
			vie=1;
		}
	}
	
	public int abs(dynamic nb)
	{
		int x = 0;
		if (nb < 0)
			x = Convert.ToInt32(nb * -1);
		else
			x = Convert.ToInt32(nb);
		return x;
	}
}
