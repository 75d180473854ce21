/*
 * When switched on, waits until Time.time passes nexttime, then turns itself off, deactivates the
 * Cam-tagged camera and sets the player's Player_Controller SpeedTurn to 20.
 */
using System;

[Serializable]
public class GestionCam : UnityEngine.MonoBehaviour
{
    public int nexttime = 0;
    public float rate;
    public bool on =false;
	public dynamic Cam;
	
	public void Update()
	{
		if (on && UnityEngine.Time.time > nexttime)
		{
			nexttime = (int)(UnityEngine.Time.time + rate);
			on = false;
			Cam = UnityEngine.GameObject.FindWithTag("Cam");
			Cam.SetActiveRecursively(false);
			var player = UnityEngine.GameObject.FindWithTag("Player");
            ((dynamic)player.GetComponent("Player_Controller")).SpeedTurn = 20;
			
		}
	}
}
