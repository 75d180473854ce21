/*
 * Holds a single public flag, _isInCage, and has no behaviour.
 */
using UnityEngine;

[System.Serializable]
public	class	Phase_9	: MonoBehaviour
{
	public	bool	_isInCage;
}
