/*
 * Wanders this object at a fixed height around the object named nomCage. A target is picked within
 * 500 units of the current position. Every delaiChgtDirection seconds a new random target is
 * picked if the object is within tailleZone of the centre on the XZ plane, or the centre itself if
 * it is outside. Each frame it turns smoothly toward the target and moves toward it at vitesse
 * units per second. ChangeCenter swaps the centre by name.
 */
using System;
using UnityEngine;

public class CB_DeplacementHelico : MonoBehaviour
{
	public string nomCage;

	public float delaiChgtDirection;

	public float vitesse;

	public float tailleZone;

	private GameObject centre;

	private Quaternion rotation;

	private float myTimer;

	private bool insideZone;

	private Vector3 nextPos;

	private RaycastHit hit;

	private float SavePosY;

	public void Start()
	{
		centre = GameObject.Find(nomCage);
		GenerateNewPosition(transform.position + UnityEngine.Random.insideUnitSphere * 500);
		// The height is saved after the first target is picked and is held by Update from then on.
		SavePosY = transform.position.y;
	}

	public void Update()
	{
		Vector3 position = transform.position;
		// Pins y to the starting height every frame, so movement stays level.
		position.y = SavePosY;
		transform.position = position;
		// The distance uses only x and z; for example, with tailleZone 100 and the object 120
		// units away, the next target is the centre.
		insideZone = Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(centre.transform.position.x, centre.transform.position.z)) < tailleZone;
		if (Time.time > myTimer)
		{
			if (insideZone) GenerateNewPosition(transform.position + UnityEngine.Random.insideUnitSphere * 500); else if (!insideZone) GenerateNewPosition(centre.transform.position);
		}
		rotation = Quaternion.LookRotation(nextPos - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime);
		transform.Translate((nextPos - transform.position).normalized * Time.deltaTime * vitesse, Space.World);
	}

	public void GenerateNewPosition(Vector3 NewPosition)
	{
		nextPos = NewPosition;
		// The target takes the current height, so the look direction and movement stay horizontal.
		nextPos.y = transform.position.y;
		myTimer = Time.time + delaiChgtDirection;
	}

	public void ChangeCenter(string Center) => centre = GameObject.Find(Center);

	public void Main()
	{
	}
}
