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
		Vector3 vector;
		float y;
		float value = y = particle.transform.position.y - 0.7f;
		vector = particle.transform.position;
		vector.y = y;
		Vector3 vector2;
		particle.transform.position = vector2 = (vector);
		particle.particleEmitter.maxSize = 0f;
		if (hauteur < mini + 0.2f) particle.particleEmitter.maxSize = (float)2;
	}

	public void Main()
	{
	}
}
