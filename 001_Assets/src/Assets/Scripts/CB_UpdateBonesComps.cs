using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CB_UpdateBonesComps : MonoBehaviour
{
	private GameObject CB_Temp;

	private Quaternion CB_StartQuaternion;

	public void Start()
	{
		CB_Temp = transform.parent.gameObject;
		CB_StartQuaternion = transform.localRotation;
	}

	public void Update()
	{
		if (!CB_Temp.GetComponent("Cage"))
		{
			return;
		}
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(CB_Temp.GetComponent("Cage"), "enabled"), false))
		{
			transform.localRotation = Quaternion.identity;
			return;
		}
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(CB_Temp.GetComponent("Cage"), "enabled"), true))
		{
			transform.localRotation = CB_StartQuaternion;
		}
	}

	public void Main()
	{
	}
}
