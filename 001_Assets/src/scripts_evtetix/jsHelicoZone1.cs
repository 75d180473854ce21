/*
 * Moves this object's emitter to the ground point below helico whenever a downward ray from helico
 * hits an object named Terrain, and zeroes the quaternion's x, y and z. Start turns emission on.
 * Once helico is more than 47 units above the hit point, emission is switched off, and nothing in
 * this class turns it back on.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public class jsHelicoZone1 : MonoBehaviour
{
	public GameObject helico;

	public RaycastHit hit;

	public object myTimer;

	private float hauteur;

	public void Start()
	{
		hauteur = 0f;
		particleEmitter.emit = true;
		myTimer = 0;
	}

	public int abs(object nb)
	{
		int result = default(int);
		// Absolute value of a boxed number, unboxed to int; for example -3 gives 3 and 4 stays 4.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", nb, 0))) result = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Multiply", nb, -1)); else result = RuntimeServices.UnboxInt32(nb);
		return result;
	}

	public void Update()
	{
		if (Physics.Raycast(helico.transform.position, -Vector3.up, out hit) && RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hit.collider, "gameObject"), "name"), "Terrain"))
		{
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
			hauteur = helico.transform.position.y - hit.point.y;
			// Example: if helico is at y 60 and the ground is at y 10, hauteur is 50 and emission
			// stops.
			if (hauteur > 47) particleEmitter.emit = false;
		}
	}

	public void Main()
	{
	}
}
