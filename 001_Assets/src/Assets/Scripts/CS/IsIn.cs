/*
 * Trigger volume that records in PlayerIn (1 or 0) whether the Player-tagged collider is inside.
 * On entry it also pushes the T-rex Charge time five seconds ahead and enables this object's
 * audio.
 */
using System;

[Serializable]
public class IsIn : UnityEngine.MonoBehaviour
{
	public int PlayerIn = 0;
	UnityEngine.Transform target;
	public void OnTriggerEnter(UnityEngine.Collider other)
	{
		if(other.tag == "Player")
		{
			PlayerIn = 1;
			target = UnityEngine.GameObject.FindWithTag("TREX").transform;
            ((dynamic)target.GetComponent("Charge")).nexxtime = UnityEngine.Time.time + 5;
			((dynamic)transform.GetComponent("AudioSource")).enabled = true;
		}
	}
	public void OnTriggerExit(UnityEngine.Collider other)
	{
		if(other.tag == "Player")   PlayerIn =0;
	}
    public void Update()
    {

    }
}
