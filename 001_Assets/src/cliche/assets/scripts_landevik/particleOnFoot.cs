/*
 * Places particle 0.7 units below this object each frame. Its maxSize is 2 only while this
 * object's height above cible is within 0.2 of the lowest height recorded, and 0 otherwise.
 */
using UnityEngine;

public class particleOnFoot : MonoBehaviour
{
	public GameObject cible;

	public GameObject particle;

	public RaycastHit hit;

	private float hauteur;

	private float mini;

	private Vector3 vecteur;

	public void Start()
	{
		hauteur = 0f;
		// The large starting value lets the first frame's height become the minimum.
		mini = 100000f;
		vecteur.x = 0f;
		vecteur.y = 10f;
		vecteur.z = 0f;
	}

	public void Update()
	{
		hauteur = base.transform.position.y - cible.transform.position.y;
		if (hauteur < mini) mini = hauteur;
		particle.transform.position = base.transform.position;
		Vector3 position = particle.transform.position;
		position.y = particle.transform.position.y - 0.7f;
		particle.transform.position = position;
		particle.particleEmitter.maxSize = 0f;
		if (hauteur < mini + 0.2f) particle.particleEmitter.maxSize = (float)2;
	}

	public void Main()
	{
	}
}
