/*
 * When vie falls to zero or below, moves the object to Respawn, re-enables its controller, raises
 * the game-over flag and restores vie to 5.
 */
using System;

[Serializable]
public class IsAlive : UnityEngine.MonoBehaviour
{
	public int vie = 0;
	public void Start()
	{
		vie = 5;
	}
	
	public void Update()
	{
		if(vie <= 0)
		{
			transform.position = UnityEngine.GameObject.Find("Respawn").transform.position;
			((dynamic)transform.GetComponent("Player_Controller")).enabled = true;
            CB_LandevikMort.CB_LandevikGameOver = true;
            vie = 5;
		}
	}
}
