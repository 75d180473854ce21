using System;

[Serializable]
public class Refreshpos : UnityEngine.MonoBehaviour
{
	public void Update()
	{
		int x = 0;
		UnityEngine.Vector3 a = transform.localPosition;
		a.x = x;
		transform.localPosition = a;
		int z = 0;
		UnityEngine.Vector3 c = transform.localPosition;
		c.z = z;
		transform.localPosition = c;
	}
}
