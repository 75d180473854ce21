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
				var  n = 0;
				var  x = transform.rotation;
				x.x = n;
				transform.rotation = x;
				var  y = 0;
				var  z = transform.rotation;
				z.y = y;
				transform.rotation = z;
				var  r = 0;
				var  t = transform.rotation;
				t.z = r;
				transform.rotation = t;
				transform.position = hit.point;
				hauteur = pluie.transform.position.y - hit.point.y;
			}
		}
	}
	public void Main ()
	{
	}
}
