/*
 * Each frame, zeroes the local x and z position, keeping the object on its parent's vertical axis
 * while y stays free.
 */
using System;

[Serializable]
public class Refreshpos : UnityEngine.MonoBehaviour
{
	public void Update()
	{
		UnityEngine.Vector3 position = transform.localPosition;
		position.x = 0;
		transform.localPosition = position;
		position = transform.localPosition;
		position.z = 0;
		transform.localPosition = position;
	}
}
