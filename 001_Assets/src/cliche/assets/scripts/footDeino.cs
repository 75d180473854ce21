/*
 * Drives a particle object that sits 0.7 units below this object. Each frame the emitter's maxSize
 * is first set to 0. It is raised to 2 only when four things hold: a downward ray hits an object
 * named RIVIERE, the height above cible is within 0.2 of the lowest height seen, move is true, and
 * the height differs from last frame. stopDeino switches move from outside.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public class footDeino : MonoBehaviour
{
	public GameObject cible;

	public GameObject particle;

	public RaycastHit hit;

	private float hauteur;

	private float mini;

	private Vector3 vecteur;

	private float pos;

	public bool move;

	public void Start()
	{
		hauteur = 0f;
		// The large starting value lets the first measured height become the minimum.
		mini = 100000f;
		vecteur.x = 0f;
		vecteur.y = 10f;
		vecteur.z = 0f;
		pos = 0f;
		move = true;
	}

	public void Update()
	{
		hauteur = base.transform.position.y - cible.transform.position.y;
		if (hauteur < mini) mini = hauteur;
		particle.transform.position = base.transform.position;
		Vector3 vector = particle.transform.position;
		vector.y = particle.transform.position.y - 0.7f;
		particle.transform.position = vector;
		particle.particleEmitter.maxSize = 0f;
		if (Physics.Raycast(base.transform.position + vecteur, -Vector3.up, out hit) && RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hit.collider, "gameObject"), "name"), "RIVIERE") && hauteur < mini + 0.2f && move)
		{
			particle.particleEmitter.maxSize = 2f;
			// pos holds last frame's hauteur, so an unchanged height turns the particles back off.
			if (pos == hauteur) particle.particleEmitter.maxSize = 0f;
		}
		pos = hauteur;
	}

	public void Main()
	{
	}
}
