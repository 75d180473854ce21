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
		CB_DeplacementHelico cB_DeplacementHelico;
		cB_DeplacementHelico = this;
		centre = GameObject.Find(nomCage);
		cB_DeplacementHelico.GenerateNewPosition(transform.position + UnityEngine.Random.insideUnitSphere * (float)500);
		SavePosY = transform.position.y;
	}

	public void Update()
	{
		CB_DeplacementHelico cB_DeplacementHelico;
		cB_DeplacementHelico = this;
		float y;
		float value2 = y = SavePosY;
		Vector3 vector = transform.position;
		vector.y = y;
		transform.position = vector;
		insideZone = Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(centre.transform.position.x, centre.transform.position.z)) < tailleZone;
		if (Time.time > myTimer)
		{
			if (insideZone) cB_DeplacementHelico.GenerateNewPosition(transform.position + UnityEngine.Random.insideUnitSphere * (float)500); else if (!insideZone) cB_DeplacementHelico.GenerateNewPosition(centre.transform.position);
		}
		rotation = Quaternion.LookRotation(nextPos - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime);
		transform.Translate((nextPos - transform.position).normalized * Time.deltaTime * vitesse, Space.World);
	}

	public void GenerateNewPosition(Vector3 NewPosition)
	{
		nextPos = NewPosition;
		nextPos.y = transform.position.y;
		myTimer = Time.time + delaiChgtDirection;
	}

	public void ChangeCenter(string Center) => centre = GameObject.Find(Center);

	public void Main()
	{
	}
}
