/*
 * Keeps a particle emitter on the terrain below a helicopter: each frame it casts a ray down from
 * the helicopter, snaps this object upright onto the hit point and scales particle size by height.
 */
using UnityEngine;

[System.Serializable]
public class jsHelico : MonoBehaviour
{
	public GameObject helico;
	public RaycastHit hit;
	public object myTimer;
	private float hauteur;

	public virtual void Start()
	{
		hauteur = 0f;
		particleEmitter.emit=true;
		myTimer = 0;
	}

	public virtual int abs(object nb)
	{
		int tmp;
		// Negative inputs are negated and then rounded, so abs(-2.6f) gives 3.
		if (System.Convert.ToSingle(nb) < 0)
		{
			tmp = System.Convert.ToInt32(System.Convert.ToSingle(nb) * -1);
		}
		else
		{
			tmp = System.Convert.ToInt32(nb);
		}
		return tmp;
	}

	public virtual void Update()
	{
		if (Physics.Raycast(helico.transform.position, -Vector3.up, out hit) && hit.collider.gameObject.name == "Terrain")
		{
			Quaternion rotation = transform.rotation;
			// Clears the x, y and z of the rotation one at a time.
			rotation.x = 0;
			transform.rotation = rotation;
			rotation = transform.rotation;
			rotation.y = 0;
			transform.rotation = rotation;
			rotation = transform.rotation;
			rotation.z = 0;
			transform.rotation = rotation;
			transform.position = hit.point;
			hauteur = helico.transform.position.y-hit.point.y;
			particleEmitter.minSize=0.1f;
			// At height 50 this gives 500/50-5 = 5; at 100 it gives 0, which is reset to 0.2, and
			// a height of 0 is capped at 20.
			particleEmitter.maxSize= 1f/abs(hauteur)*500-5;
			if (particleEmitter.maxSize <0.1f)
			{
				particleEmitter.maxSize = 0.2f;
			}
			if (particleEmitter.maxSize> 20)
			{
				particleEmitter.maxSize = 20;
			}
		}
	}

	public  void Main()
	{
	}
}
