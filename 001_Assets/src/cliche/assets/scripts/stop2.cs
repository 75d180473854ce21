/*
 * Each frame, sets move on the jeep's footSteg component to false while the jeep is within 4 units
 * in x and 2 in z of this object, and to true otherwise.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public class stop2 : MonoBehaviour
{
	public GameObject jeep;

	private Vector3 vect;

	public void Start()
	{
	}

	public void Update()
	{
		vect = base.transform.position - jeep.transform.position;
		if (vect.x < 4 && vect.x > -4 && vect.z < 2 && vect.z > -2) RuntimeServices.SetProperty(jeep.GetComponent("footSteg"), "move", false); else RuntimeServices.SetProperty(jeep.GetComponent("footSteg"), "move", true);
	}

	public void Main()
	{
	}
}
