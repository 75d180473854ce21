/*
 * Each GUI pass draws the first entry of Chaine as a 100-character-limit text field at a fixed
 * screen rectangle.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
 
[System.Serializable]
public class AfficheEcran : MonoBehaviour
{
	public string[] Chaine = new string[1];
	public GUIStyle Style;
	public void Update ()
	{
	}
	public void OnGUI ()
	{
		GUI.TextField(new Rect(0, 160, 201, 201), Chaine[0], 100, Style);
	}
	public void Main ()
	{
	}
}
