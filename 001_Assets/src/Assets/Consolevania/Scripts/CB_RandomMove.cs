/*
 * Wanders the object over the XZ plane around the object named CB_szNomCage. At random intervals
 * it picks a target within CB_iRayonDeplacement of that object. Each frame it turns gradually
 * toward the target and moves toward it at CB_fSpeed units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class CB_RandomMove : MonoBehaviour
{
	public float CB_fSpeed;

	public int CB_iTimerChangeDirection;

	public int CB_iRayonDeplacement;

	public string CB_szNomCage;

	private object rotation;

	private float CB_fTimer;

	private float CB_fTimerChangeDirection;

	private float CB_X;

	private float CB_Z;

	private Vector3 CB_Vector;

	private GameObject CB_Cage;

	public virtual void Start()
	{
		CB_Cage = GameObject.Find(CB_szNomCage);
	}

	public virtual void Update()
	{
		CB_fTimer += Time.deltaTime;
		if (CB_fTimer > CB_fTimerChangeDirection)
		{
			// Negative coordinates are clamped to 0. With the cage at x=2 and a radius of 5, a
			// draw in -3..7 lands in 0..7, and every negative draw becomes 0.
			CB_X = UnityEngine.Random.Range(CB_Cage.transform.position.x - (float)CB_iRayonDeplacement, CB_Cage.transform.position.x + (float)CB_iRayonDeplacement);
			if (CB_X < 0f)
			{
				CB_X = 0f;
			}
			CB_Z = UnityEngine.Random.Range(CB_Cage.transform.position.z - (float)CB_iRayonDeplacement, CB_Cage.transform.position.z + (float)CB_iRayonDeplacement);
			if (CB_Z < 0f)
			{
				CB_Z = 0f;
			}
			CB_Vector = new Vector3(CB_X, 0f, CB_Z);
			CB_fTimer = 0f;
			// The int Range excludes its upper bound, so a value of 5 gives whole-second waits of
			// 1 to 4.
			CB_fTimerChangeDirection = UnityEngine.Random.Range(1, CB_iTimerChangeDirection);
			// The boxed rotation is first set on the first frame, because the timer then passes
			// the zero interval.
			rotation = Quaternion.LookRotation(new Vector3(CB_X, transform.position.y, CB_Z) - transform.position);
		}
		// Using deltaTime as the Slerp fraction closes a share of the remaining angle each frame,
		// so the turn slows near the heading.
		transform.rotation = Quaternion.Slerp(transform.rotation, (Quaternion)rotation, Time.deltaTime);
		// The target uses the object's own height, so the movement stays horizontal.
		transform.Translate((new Vector3(CB_X, transform.position.y, CB_Z) - transform.position).normalized * Time.deltaTime * CB_fSpeed, Space.World);
	}

	public void Main()
	{
	}
}
