/*
 * af activates every child and grandchild, then reverses the names of the last child's own
 * children; for example A, B, C become C, B, A.
 */
using System;

[Serializable]
public class Rename : UnityEngine.MonoBehaviour
{
	public void Update ()
	{}

	public void af()
	{
		int c = 0;
		dynamic lastbone = null;
		foreach (UnityEngine.Transform root in transform)
		{
			root.active =true;
			foreach (UnityEngine.Transform child in root)
			{
				child.active = true;
				c++;
			}
		}
		UnityScript.Lang.Array ar = new UnityScript.Lang.Array();
		ar.length =c;
		foreach(UnityEngine.Transform t in transform)
			lastbone = t;
		int i =0;
		foreach(UnityEngine.Transform t in lastbone)
		{
			ar[i] = t.name;
			i++;
		}
		// c now holds the last child's child count, so the names are read back from the end.
		c = i;
		i = 0;
		foreach(UnityEngine.Transform t in lastbone)
		{
			t.name = (string)ar[c-1-i];
			i++;
		}
	}
}
