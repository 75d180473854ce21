/*
 * While on, moves the object straight toward the target at fSpeed units per second in world space,
 * scaled by deltaTime.
 */
using System;

[Serializable]
public class FollowMe : UnityEngine.MonoBehaviour
{
	public int fSpeed = 10;
	public bool on = false;
	public UnityEngine.Transform target;

	public void Update ()
	{
		if(on)
		{
			UnityEngine.Vector3 direction = target.transform.position - transform.position;
			transform.Translate(direction.normalized * fSpeed * UnityEngine.Time.deltaTime, UnityEngine.Space.World);
		}
	}
}
