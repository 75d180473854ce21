/*
 * Draws a quadratic Bezier curve through a LineRenderer, sampled at the number of points that
 * Start sets from sections.
 */
using UnityEngine;
using System;

[Serializable]
public class Bezier : MonoBehaviour {
	public float sections = 10;
	private LineRenderer lineRenderer;
	
	public void Start () {
		lineRenderer = GetComponent(typeof(LineRenderer)) as LineRenderer;
		lineRenderer.SetVertexCount((int)sections);
	}
	
	public Vector3 GetQuadraticCoordinates(float t, Vector3 p0, Vector3 c0, Vector3 p1) {
		return Mathf.Pow (1-t, 2) * p0 + 2 * t * (1-t) * c0 + Mathf.Pow (t, 2) * p1;
	}
	
	public void Plot(Vector3 p0, Vector3 c0, Vector3 p1) {
		float t = 0.0f;
		for (int i = 0; i < sections; i++) {
			// Spreads t evenly from 0 to 1 inclusive: with 10 sections, i = 9 gives t = 1, so the
			// last vertex lands on p1.
			t = i/(sections-1);
			lineRenderer.SetPosition(i, GetQuadraticCoordinates(t, p0, c0, p1));
		}
	}
}
