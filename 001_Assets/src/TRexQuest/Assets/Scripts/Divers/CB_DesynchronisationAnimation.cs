/*
 * Moves the named animation state to a random time within its length, so that copies play out of
 * step, then removes this component; if no state has that name, nothing happens.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CB_DesynchronisationAnimation : MonoBehaviour
{
	public string CB_NomAnimation;

	public virtual void Start()
	{
		if ( (bool)(animation[CB_NomAnimation])	 ) {
			animation[CB_NomAnimation].time = UnityEngine.Random.Range(0, animation[CB_NomAnimation].length);
			UnityEngine.Object.Destroy(GetComponent( typeof(CB_DesynchronisationAnimation) ));
		}
	}

	public virtual void Main()
	{
	}
}
