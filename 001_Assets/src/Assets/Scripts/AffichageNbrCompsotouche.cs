/*
 * An empty MonoBehaviour with a single Main method that does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class AffichageNbrCompsotouche : MonoBehaviour
{
	public void Main()
	{
	}
}
