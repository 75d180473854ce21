// Replacement of an outside script pair the game used but does not hold: the spline follower
// SplineController / SplineInterpolator (after the Unify wiki scripts). The controller takes the path
// nodes (children of SplineParent, or of its own object, by name) and has the interpolator carry its
// object through them over Duration seconds; IsStopped once the end is reached. Only what the game uses.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum eOrientationMode { NODE = 0, TANGENT }
public enum eWrapMode { ONCE, LOOP }

public class SplineController : MonoBehaviour
{
	public GameObject SplineParent;
	public float Duration = 10;
	public eOrientationMode OrientationMode = eOrientationMode.NODE;
	public eWrapMode WrapMode = eWrapMode.ONCE;
	public bool AutoStart = true, HideOnExecute = true;

	public void Start()
	{
		if (HideOnExecute) foreach (Transform t in Nodes()) if (t.renderer != null) t.renderer.enabled = false;
		if (AutoStart) FollowSpline();
	}
	Transform[] Nodes()
	{
		Transform p = SplineParent != null ? SplineParent.transform : transform;
		return p.children.Where(t => t != transform).OrderBy(t => t.name, System.StringComparer.Ordinal).ToArray();
	}
	public void FollowSpline()
	{
		SplineInterpolator interp = GetComponent<SplineInterpolator>();
		if (interp == null) return;
		Transform[] nodes = Nodes();
		interp.Reset();
		float step = nodes.Length > 1 ? Duration / (nodes.Length - 1) : 0;
		for (int i = 0; i < nodes.Length; i++) interp.AddPoint(nodes[i].position, nodes[i].rotation, step * i);
		interp.StartInterpolation(OrientationMode == eOrientationMode.NODE, WrapMode);
	}
}

public class SplineInterpolator : MonoBehaviour
{
	struct Node { public Vector3 pos; public Quaternion rot; public float time; }
	List<Node> nodes = new List<Node>();
	string state = "Reset";
	bool rotations;
	float currentTime;
	public bool IsStopped;

	public void Reset() { nodes.Clear(); state = "Reset"; currentTime = 0; rotations = false; IsStopped = false; }
	public void AddPoint(Vector3 pos, Quaternion rot, float timeInSeconds) { nodes.Add(new Node { pos = pos, rot = rot, time = timeInSeconds }); }
	public void StartInterpolation(bool rotations, eWrapMode mode)
	{
		this.rotations = rotations;
		state = mode == eWrapMode.LOOP ? "Loop" : "Once";
		currentTime = 0; IsStopped = false;
		if (nodes.Count > 0) Place(0, 0);
	}
	void Place(int i, float t)
	{
		Node a = nodes[i], b = nodes[Mathf.Min(i + 1, nodes.Count - 1)];
		transform.position = Vector3.Lerp(a.pos, b.pos, t);
		if (rotations) transform.rotation = Quaternion.Slerp(a.rot, b.rot, t);
	}
	void Update()
	{
		if (state == "Reset" || state == "Stopped" || nodes.Count == 0) return;
		currentTime += Time.deltaTime;
		float end = nodes[nodes.Count - 1].time;
		if (currentTime >= end)
		{
			if (state == "Loop" && end > 0) currentTime %= end;
			else { Place(nodes.Count - 1, 0); state = "Stopped"; IsStopped = true; return; }
		}
		int i = 0;
		while (i < nodes.Count - 2 && currentTime >= nodes[i + 1].time) i++;
		float span = nodes[i + 1].time - nodes[i].time;
		Place(i, span > 0 ? (currentTime - nodes[i].time) / span : 1);
	}
}
