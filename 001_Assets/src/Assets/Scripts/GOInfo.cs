/*
 * Each frame it normalizes m_Direction and m_LookDirection. While they differ, it moves
 * m_LookDirection a step toward m_Direction through InterP, turns the transform to face it and
 * sets m_IsInterpol.
 */
using System;
using UnityEngine;

[Serializable]
public class GOInfo : MonoBehaviour
{
	public Vector3 m_Direction;

	public Vector3 m_LookDirection;

	public object m_Timer;

	public object m_TimerCage;

	public object m_Speed;

	public bool touche;

	public bool m_IsInterpol;

	public void Start()
	{
		m_IsInterpol = false;
		m_Timer = Time.time;
		m_TimerCage = Time.time;
		m_Direction = new Vector3(0f, 0f, 1f);
		m_LookDirection = new Vector3(0f, 0f, 1f);
		m_Speed = 10;
		touche = false;
	}

	public void Update()
	{
		m_Direction = Vector3.Normalize(m_Direction);
		m_LookDirection = Vector3.Normalize(m_LookDirection);
		// abs rounds the angle to the nearest int, so 0.4° gives 0 and stops turning, while 0.6°
		// gives 1 and continues.
		if ((float)abs(Vector3.Angle(m_Direction, m_LookDirection)) > 0.5f)
		{
			m_LookDirection = InterP(m_Direction, m_LookDirection);
			base.transform.LookAt(base.transform.position + m_LookDirection);
			m_IsInterpol = true;
		}
		else
		{
			m_IsInterpol = false;
		}
	}

	public Vector3 InterP(Vector3 _V1, Vector3 _V2)
	{
		Quaternion quaternion = Quaternion.AngleAxis(1f, _V1);
		Quaternion quaternion2 = Quaternion.AngleAxis(1f, _V2);
		// Slerp clamps t at 1, so a frame longer than 0.2 s snaps fully to _V1.
		Quaternion quaternion3 = Quaternion.Slerp(quaternion2, quaternion, Time.deltaTime * 5f);
		return Vector3.Normalize(new Vector3(quaternion3.x, quaternion3.y, quaternion3.z));
	}

	public int abs(object nb)
	{
		return (!(Convert.ToDouble(nb) < 0)) ? Convert.ToInt32(nb) : (Convert.ToInt32(nb) * -1);
	}
}
