using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CB_HelicoSpot : MonoBehaviour
{
	public float HeightLightDependingLand;

	private RaycastHit Hit;

	public virtual void Update()
	{
		if ( Physics.Raycast(((Component)(this)).transform.position, -Vector3.up, out Hit) ) {
			if ( RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(Hit.collider, "gameObject"), "name"), "Terrain") ) {
				float tmpnum173 = Hit.point.y+HeightLightDependingLand;
				Vector3 tmpPosition = ((Component)(this)).transform.position;
				tmpPosition.y = tmpnum173;
				((Component)(this)).transform.position = tmpPosition;
			}
		}
		else {
			float tmpnum174 = GameObject.Find("Landevik").transform.position.y+10;
			Vector3 tmpPosition = ((Component)(this)).transform.position;
			tmpPosition.y = tmpnum174;
			((Component)(this)).transform.position = tmpPosition;
		}
	}

	public virtual void Main()
	{
	}
}
