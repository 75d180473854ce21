/*
 * Each frame, copies JeepAnimated's world position and rotation onto this object, so it follows
 * that object exactly.
 */
using UnityEngine;

public class jsJeepSpatters : MonoBehaviour
{
	public GameObject JeepAnimated;

	public void Start()
	{
	}

	public void Update()
	{
		base.transform.position = JeepAnimated.transform.position;
		base.transform.rotation = JeepAnimated.transform.rotation;
	}

	public void Main()
	{
	}
}
