/*
 * Each frame, sets move on the jeep's footDeino component to false while the jeep is within 2
 * units in x and z of this object, and to true otherwise.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public class stopDeino : MonoBehaviour
{
	public GameObject jeep;

	private Vector3 vect;

	public void Start()
	{
	}

	public void Update()
	{
		vect = base.transform.position - jeep.transform.position;
		if (vect.x < 2 && vect.x > -2 && vect.z < 2 && vect.z > -2) RuntimeServices.SetProperty(jeep.GetComponent("footDeino"), "move", false); else RuntimeServices.SetProperty(jeep.GetComponent("footDeino"), "move", true);
	}

	public void Main()
	{
	}
}
