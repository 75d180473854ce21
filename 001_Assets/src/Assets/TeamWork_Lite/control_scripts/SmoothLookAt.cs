/*
 * Turns this object toward target after the other updates each frame when on is set. It turns
 * either instantly or by slerping at a rate set by damping. If a Rigidbody is present, its physics
 * rotation is frozen at Start so physics does not turn the object.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
	public Transform target;

	public float damping;

	public bool smooth;

	public bool on;

	public SmoothLookAt()
	{
		damping = 6f;
		smooth = true;
		on = false;
	}

	public virtual void LateUpdate()
	{
		if (on && ((bool)target))
		{
			if (!smooth)
			{
				transform.LookAt(target);
			}
			else
			{
				Quaternion b = Quaternion.LookRotation(target.position - transform.position);
				// The fraction is deltaTime times damping, e.g. 0.016 × 6 ≈ 0.1 of the remaining
				// angle per frame at 60 fps.
				transform.rotation = Quaternion.Slerp(transform.rotation, b, Time.deltaTime * damping);
			}
		}
	}

	public virtual void Start()
	{
		if ((bool)GetComponent<Rigidbody>())
		{
			GetComponent<Rigidbody>().freezeRotation = true;
		}
	}

	public void Main()
	{
	}
}
