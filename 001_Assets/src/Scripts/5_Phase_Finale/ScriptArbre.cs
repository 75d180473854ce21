/*
 * Sets a tree on fire once Landevik comes within 60 units of it. Awake finds the tree, trunk and
 * smoke objects under the child named arbre, and Start puts the Foudre child under the tree.
 * Update then runs a timed sequence of lightning, burned textures and particle bursts.
 */
using UnityEngine;

[System.Serializable]
public class	ScriptArbre	: MonoBehaviour
{
public bool once;
public float timer;
public	Texture2D BurnedTxt;

public Transform monArbre;
public Transform monTronc;
public Transform maFumee;


public void	Awake	()
{
	// Only the grandchildren under arbre are searched, and a later match with the same name
	// replaces an earlier one.
	foreach (Transform i in transform)
		if (i.gameObject.name == "arbre")
			foreach (Transform j in i.transform)
			{
				if (j.gameObject.name == "headusOBJexport1")
					monArbre = j;
				if (j.gameObject.name == "headusOBJexport")
					monTronc = j;
				if (j.gameObject.name == "Particle System")
					maFumee = j;
			}
	maFumee.active = false;
}
public void	Start	()
{
	foreach (Transform t in transform)
	{
		if (t.gameObject.name == "Foudre")
		{
			// Foudre takes the tree's x and z and sits 1 unit below it.
			t.position = new Vector3(monArbre.position.x, t.position.y, t.position.z);
			t.position = new Vector3(t.position.x, monArbre.position.y - 1, t.position.z);
			t.position = new Vector3(t.position.x, t.position.y, monArbre.position.z);
		}
	}
timer = 0;
once = true;
}
public void	Update	()
{
	// once lets the trigger fire a single time.
	if (once)
	{
		if (Vector3.Distance(InGame.LandevikInGame.transform.position, monArbre.position) < 60)
		{
			foreach (Transform i in transform)
			{
				if (i.gameObject.name == "Foudre")
					i.GetComponent<EclairLocalise>().enabled = true;
			}
			if(BurnedTxt)
			{
				monArbre.renderer.material.mainTexture = BurnedTxt;
			}
			((ParticleEmitter)monArbre.GetComponent("MeshParticleEmitter")).enabled = true;
			monArbre.GetComponent<ParticleRenderer>().enabled = true;
			monArbre.particleEmitter.Emit(3);
			maFumee.particleEmitter.Emit(2);
			maFumee.active = true;
			// The later thresholds are tested first. Example: triggering at t=20 gives timer 28.
			// Until 28 each frame emits 7 tree and 5 smoke particles. From 28 to 32 both meshes
			// get the burned texture and emit 5 and 4. From 32 to 35 they emit 2 and 3, from 35 to
			// 38 only smoke, and after 38 active is cleared.
			timer = Time.time + 8;
			once = false;
		}
	}
	else if (Time.time > timer + 10)
		active = false;
	else if (Time.time > timer + 7)
		maFumee.particleEmitter.Emit(1);
	else if (Time.time > timer + 4)
	{
		monArbre.particleEmitter.Emit(2);
		maFumee.particleEmitter.Emit(3);
	}
	else if (Time.time > timer)
	{
		if(BurnedTxt)
		{
			monArbre.renderer.material.mainTexture = BurnedTxt;
			monTronc.renderer.material.mainTexture = BurnedTxt;
		}
		monArbre.particleEmitter.Emit(5);
	maFumee.particleEmitter.Emit(4);
	}
	else
	{
		monArbre.particleEmitter.Emit(7);
		maFumee.particleEmitter.Emit(5);
	}
}
}
