/*
 * Places a particle effect 0.7 units below this object. The effect is shown only while the
 * object's height above cible is at or near its lowest value so far and is still changing.
 */
using UnityEngine;

[System.Serializable]
		public	class	ParticleB	: MonoBehaviour
{
	public	GameObject cible;
	public	GameObject particle;
	public bool	ActiveP;
	public	float _time;
	public RaycastHit	hit;

private float hauteur;
private float mini;
private Vector3 vecteur;

public void	Start()
{
	hauteur	= 0;
	mini	= 100000;
	vecteur.x	= 0.0f;
	vecteur.y	= 10.0f;
	vecteur.z	= 0.0f;
	ActiveP	= false;
	_time	= 0.0f;
}

public void Update()
{
	hauteur	= transform.position.y - cible.transform.position.y;
	if(hauteur < mini)
		mini = hauteur;
	particle.transform.position = transform.position;
	particle.transform.position -= new Vector3(0, 0.7f, 0);
	particle.particleEmitter.maxSize = 0;
	// _time holds the previous frame's height. Example: heights 5, 4 and 3 give size 2 each frame,
	// but holding at 3 makes mini equal _time, so the size stays 0.
	if(!(hauteur > mini + 0.1f) && !(mini == _time))
		particle.particleEmitter.maxSize = 2;
	_time = hauteur;
	print(hauteur);
}
}
