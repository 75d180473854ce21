/*
 * Each frame casts a ray straight down from pluie. When the ray hits a collider named "Terrain",
 * this object's rotation is flattened, it moves to the hit point, and hauteur stores the drop from
 * pluie to the ground. Start turns the particle emitter on.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
 
[System.Serializable]
public class particulepluie : MonoBehaviour
{
	public GameObject pluie;
	public RaycastHit hit;
	public object myTimer;
	private float hauteur;
	public void Start ()
	{
		hauteur = (0);
		particleEmitter.emit = true;
		myTimer = 0;
	}
	/// <summary>
	/// Returns nb times -1 when it is below 0, otherwise nb unboxed as an int, so -3 gives 3.
	/// </summary>
	public int abs ( object nb  )
	{
		var  n= 0;
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", nb, 0)))
		{
			n = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Multiply", nb, -1));
		}
		else
		{
			n = RuntimeServices.UnboxInt32(nb);
		}
		return n;
	}
	public void Update ()
	{
		if (Physics.Raycast(pluie.transform.position, -Vector3.up, out hit))
		{
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hit.collider, "gameObject"), "name"), "Terrain"))
			{
				// The quaternion's x, y and z parts are zeroed one at a time, and each change is
				// written back to the transform before the next read.
				Quaternion rotation = transform.rotation;
				rotation.x = 0;
				transform.rotation = rotation;
				rotation = transform.rotation;
				rotation.y = 0;
				transform.rotation = rotation;
				rotation = transform.rotation;
				rotation.z = 0;
				transform.rotation = rotation;
				transform.position = hit.point;
				hauteur = pluie.transform.position.y - hit.point.y;
			}
		}
	}
	public void Main ()
	{
	}
}
