/*
 * Turns five particle emitters on or off as one group. All are switched off each frame, then all
 * are switched on when a straight-down ray from this object hits an object named RIVIERE and move
 * is true. stop1 sets move from outside.
 */
using UnityEngine;

public class ifSpatters : MonoBehaviour
{
	public GameObject Droite;

	public GameObject Gauche;

	public GameObject ADroite;

	public GameObject AGauche;

	public GameObject Fumee;

	public bool move;

	public RaycastHit hit;

	public void Start() => move = true;

	public void Update()
	{
		// Clearing every emitter first keeps them off on any frame where the ray misses or move is
		// false.
		Droite.particleEmitter.emit = false;
		ADroite.particleEmitter.emit = false;
		Fumee.particleEmitter.emit = false;
		Gauche.particleEmitter.emit = false;
		AGauche.particleEmitter.emit = false;
		if (Physics.Raycast(base.transform.position, -Vector3.up, out hit) && hit.transform.gameObject.name == "RIVIERE" && move)
		{
			Droite.particleEmitter.emit = true;
			ADroite.particleEmitter.emit = true;
			Fumee.particleEmitter.emit = true;
			Gauche.particleEmitter.emit = true;
			AGauche.particleEmitter.emit = true;
		}
	}

	public void Main()
	{
	}
}
