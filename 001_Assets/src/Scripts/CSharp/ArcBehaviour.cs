/*
 * Each frame sweeps the middle control point's local x back and forth between -50 and 50 at
 * speedCurve units per second. It draws the three control segments as red debug lines and passes
 * start, middle and end to the Bezier component on the same object to plot the curve.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
 
[System.Serializable]
public class ArcBehaviour : MonoBehaviour
{
	public Transform start;
	public Transform middle;
	public Transform end;
	private Bezier bezier;
	/// <summary>
	/// Exactly one of xLoopAsc and xLoopDesc is true, and it gives the current sweep direction.
	/// </summary>
	private bool xLoopAsc;
	private bool xLoopDesc;
	public float speedCurve = 100;
	public void Start ()
	{
		bezier = (Bezier)GetComponent(typeof(Bezier));
		xLoopAsc = (true);
		xLoopDesc = (false);
	}
	public void Update ()
	{
		var  x = true;
		// Moving right until x reaches 50. At speedCurve 100 and 60 frames per second a step is
		// about 1.67 units, so one 100-unit sweep takes about a second.
		if (!(middle.localPosition.x > 50) && xLoopAsc == x)
		{
			middle.localPosition = (middle.localPosition + Vector3.right * Time.deltaTime * speedCurve);
			if (!(middle.localPosition.x < 50))
			{
				xLoopAsc = (false);
				xLoopDesc = (true);
			}
		}
		// Mirror of the rising sweep: moves left until x passes -50, then flips back to rising.
		if (!(middle.localPosition.x < -50) && xLoopDesc == x)
		{
			middle.localPosition = (middle.localPosition + Vector3.right * Time.deltaTime * speedCurve * -1);
			if (!(middle.localPosition.x > -50))
			{
				xLoopDesc = (false);
				xLoopAsc = (true);
			}
		}
		Debug.DrawLine(start.position, middle.position, Color.red);
		Debug.DrawLine(middle.position, end.position, Color.red);
		Debug.DrawLine(start.position, end.position, Color.red);
		bezier.Plot(start.position, middle.position, end.position);
	}
	public void Main ()
	{
	}
}
