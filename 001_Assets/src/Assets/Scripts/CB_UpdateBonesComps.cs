/*
 * Sets this bone's local rotation from its parent's Cage component each frame: the starting
 * rotation while Cage is enabled, identity while it is disabled, and no change once the parent has
 * no Cage.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CB_UpdateBonesComps : MonoBehaviour
{
	private GameObject CB_Parent;

	private Quaternion CB_StartQuaternion;

	public void Start()
	{
		CB_Parent = transform.parent.gameObject;
		CB_StartQuaternion = transform.localRotation;
	}

	public void Update()
	{
		if (!CB_Parent.GetComponent("Cage"))
		{
			return;
		}
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(CB_Parent.GetComponent("Cage"), "enabled"), false))
		{
			transform.localRotation = Quaternion.identity;
			return;
		}
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(CB_Parent.GetComponent("Cage"), "enabled"), true))
		{
			transform.localRotation = CB_StartQuaternion;
		}
	}

	public void Main()
	{
	}
}
