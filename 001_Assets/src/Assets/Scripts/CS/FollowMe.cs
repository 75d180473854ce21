using System;

[Serializable]
public class FollowMe : UnityEngine.MonoBehaviour
{
	public int fSpeed = 10;
	public bool on = false;
	public UnityEngine.Transform target;

	public void Update ()
	{
		bool b = true;
		if(on == b)
		{
			UnityEngine.Vector3 x = transform.position;
			UnityEngine.Vector3 y = target.transform.position;
			UnityEngine.Vector3 z = y - x;
			transform.Translate(z.normalized * fSpeed * UnityEngine.Time.deltaTime, UnityEngine.Space.World);
		}
	}
}
