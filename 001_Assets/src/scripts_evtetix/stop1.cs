/*
 * Each frame, sets move on the jeep's ifSpatters component to false while the jeep is within 7
 * units in x and z of this object, and to true otherwise.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public class stop1 : MonoBehaviour
{
	public GameObject jeep;

	private Vector3 vect;

	public void Start()
	{
	}

	public void Update()
	{
		vect = base.transform.position - jeep.transform.position;
		if (vect.x < 7 && vect.x > -7 && vect.z < 7 && vect.z > -7) RuntimeServices.SetProperty(jeep.GetComponent("ifSpatters"), "move", false); else RuntimeServices.SetProperty(jeep.GetComponent("ifSpatters"), "move", true);
	}

	public void Main()
	{
	}
}
