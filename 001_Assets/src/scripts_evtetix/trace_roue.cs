/*
 * Leaves copies of trace_de_roue under two wheel objects, at most once every delay seconds. For
 * each wheel a ray cast down from 1 unit above it finds the ground. A copy is spawned at the
 * wheel's x and z, 0.1 above the hit point, with the wheel's rotation. A wheel whose ray misses
 * gets no mark.
 */
using UnityEngine;

public class trace_roue : MonoBehaviour
{
	public GameObject roue_D;

	public GameObject roue_G;

	public GameObject trace_de_roue;

	public float delay;

	private bool isEnable;

	private RaycastHit hit;

	private float previousTime;

	public void Update()
	{
		// Start sets previousTime, so the first marks come after delay seconds; with a delay of 0
		// a mark is spawned on every frame in which time has advanced.
		if (isEnable && Time.time > previousTime + delay)
		{
			previousTime = Time.time;
			if (Physics.Raycast(roue_D.transform.position + new Vector3(0, 1, 0), -Vector3.up, out hit)) Instantiate(trace_de_roue, new Vector3(roue_D.transform.position.x, hit.point.y + 0.1f, roue_D.transform.position.z), roue_D.transform.rotation);
			if (Physics.Raycast(roue_G.transform.position + new Vector3(0, 1, 0), -Vector3.up, out hit)) Instantiate(trace_de_roue, new Vector3(roue_G.transform.position.x, hit.point.y + 0.1f, roue_G.transform.position.z), roue_G.transform.rotation);
		}
	}

	public void Start()
	{
		previousTime = Time.time;
		isEnable = true;
	}

	public void Main()
	{
	}
}
