/*
 * Keeps this object HeightLightDependingLand above the terrain directly below it; if a downward
 * ray hits nothing, it sits 10 units above the object named Landevik.
 */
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
		if ( Physics.Raycast(transform.position, -Vector3.up, out Hit) ) {
			// A hit on an object with any other name leaves the height unchanged for that frame.
			if ( RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(Hit.collider, "gameObject"), "name"), "Terrain") ) {
				Vector3 position = transform.position;
				position.y = Hit.point.y+HeightLightDependingLand;
				transform.position = position;
			}
		}
		else {
			Vector3 position = transform.position;
			position.y = GameObject.Find("Landevik").transform.position.y+10;
			transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
