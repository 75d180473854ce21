/*
 * Saves the transform position in LateUpdate, so during the next frame's Update m_LastPosition
 * still holds the previous frame's final position.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.CompilerServices;

[Serializable]
public class LastPos : MonoBehaviour
{
	public Vector3 m_LastPosition;

	public virtual void Update()
	{
	}

	public virtual void LateUpdate()
	{
		m_LastPosition = transform.position;
	}

	public virtual void Main()
	{
	}
}
