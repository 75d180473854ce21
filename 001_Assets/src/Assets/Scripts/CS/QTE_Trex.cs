/*
 * Shows the four demo skinned meshes while on is true. When on is false, it hides them and
 * deactivates its own object, which also halts this Update until Esquive reactivates the object
 * and sets on.
 */
using System;

[Serializable]
public class QTE_Trex : UnityEngine.MonoBehaviour
{
	public bool on;
	public UnityEngine.Transform DemoMeshKati;
	public UnityEngine.Transform DemoMeshLunette;
	public UnityEngine.Transform DemoMeshFusil;
	public UnityEngine.Transform DemoMeshTrex;
	
	public void Start()
	{
		DemoMeshTrex = UnityEngine.GameObject.FindWithTag("DemoMeshTrex").transform;
		DemoMeshKati = UnityEngine.GameObject.FindWithTag("DemoMeshKati").transform;
		DemoMeshLunette = UnityEngine.GameObject.FindWithTag("DemoMeshLunette").transform;
		DemoMeshFusil = UnityEngine.GameObject.FindWithTag("DemoMeshFusil").transform;
		// Starting off means the first Update hides the demo meshes and deactivates the object.
		on = false;
	}
	
	public void Update()
	{
		if (!on)
		{
			((dynamic)DemoMeshTrex.GetComponent("SkinnedMeshRenderer")).enabled = false;
			((dynamic)DemoMeshKati.GetComponent("SkinnedMeshRenderer")).enabled = false;
			((dynamic)DemoMeshLunette.GetComponent("SkinnedMeshRenderer")).enabled = false;
			((dynamic)DemoMeshFusil.GetComponent("SkinnedMeshRenderer")).enabled = false;
			transform.active = false;
		}
		else
		{
			((dynamic)DemoMeshTrex.GetComponent("SkinnedMeshRenderer")).enabled = true;
			((dynamic)DemoMeshKati.GetComponent("SkinnedMeshRenderer")).enabled = true;
			((dynamic)DemoMeshLunette.GetComponent("SkinnedMeshRenderer")).enabled = true;
			((dynamic)DemoMeshFusil.GetComponent("SkinnedMeshRenderer")).enabled = true;
		}
	}
}
