// Small working replacement of an outside script the game used but does not hold (the spline follower
// pair SplineController / SplineInterpolator); not the original. Written from the game's calls: a
// SplineController holds the path (SplineRoot: its children are the nodes, ordered by name) and its
// Duration; its Start (run when it is first enabled, or called) and FollowSpline() hand the nodes to the
// SplineInterpolator of the same object, which, while enabled, moves the object along them (Catmull-Rom,
// turning as the nodes turn) over the duration, and says IsStopped once it reached the last node.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(SplineInterpolator))]
public class SplineController : MonoBehaviour
{
	public GameObject SplineRoot;
	public float Duration = 10f;

	public void Start() { FollowSpline(); }

	/// <summary>Starts the path over from its first node.</summary>
	public void FollowSpline()
	{
		SplineInterpolator interp = GetComponent<SplineInterpolator>();
		if (interp == null) interp = gameObject.AddComponent<SplineInterpolator>();
		List<Transform> nodes = new List<Transform>();
		if (SplineRoot != null) foreach (Transform t in SplineRoot.transform) nodes.Add(t);
		interp.Follow(nodes.OrderBy(t => t.name, StringComparer.Ordinal).ToList(), Duration);
	}
}

[Serializable]
public class SplineInterpolator : MonoBehaviour
{
	public bool IsStopped;
	List<Transform> nodes = new List<Transform>();
	float duration, elapsed;

	internal void Follow(List<Transform> path, float time) { nodes = path; duration = time; elapsed = 0; IsStopped = false; }

	/// <summary>Forgets the path and goes back to its start.</summary>
	public void Reset() { nodes = new List<Transform>(); elapsed = 0; IsStopped = false; }

	public void Update()
	{
		if (IsStopped || nodes.Count == 0) return;
		elapsed += Time.deltaTime;
		float u = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1f;
		int last = nodes.Count - 1;
		if (u >= 1f || last == 0)
		{
			transform.position = nodes[last].position;
			transform.rotation = nodes[last].rotation;
			IsStopped = true;
			return;
		}
		float s = u * last;
		int i = Mathf.Min((int)s, last - 1);
		float t = s - i;
		Vector3 p0 = nodes[Mathf.Max(i - 1, 0)].position, p1 = nodes[i].position, p2 = nodes[i + 1].position, p3 = nodes[Mathf.Min(i + 2, last)].position;
		transform.position = 0.5f * ((2f * p1) + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (t * t) + (3f * p1 - p0 - 3f * p2 + p3) * (t * t * t));
		transform.rotation = Quaternion.Slerp(nodes[i].rotation, nodes[i + 1].rotation, t);
	}
}
