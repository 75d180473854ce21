/*
 * Moves item between spot waypoints. ChangeSpot sets a new target; while it differs from lastSpot,
 * Update eases item toward it and faces it, with a lerp factor rising 0.0005 per frame up to
 * speedMax.
 */
using UnityEngine;

public class FlyPath : MonoBehaviour {

	public GameObject item;
	public int currentSpot;
	public GameObject[] spot;
	public GameObject myHUD;
	
	public int lastSpot;
	
	public float speedMax = 0.01f;
	
	float speedRate = 0.0005f;
	
	public int LockElement = -1;
	
	// Use this for initialization
	void Start () {
		
	item.transform.position = spot[currentSpot].transform.position;
		lastSpot = currentSpot;
	}
	
	// Update is called once per frame
	void Update () {
	if(currentSpot != lastSpot)
	{
		item.transform.position = Vector3.Lerp(item.transform.position, spot[currentSpot].transform.position, speedRate);
			item.transform.LookAt(spot[currentSpot].transform.position);
			speedRate += 0.0005f;
			if(speedRate > speedMax)
			{
				speedRate = speedMax;
			}
		
		// Within 3 units, ChangeSpot(currentSpot) makes lastSpot equal currentSpot, and movement
		// stops.
		if(Vector3.Distance(item.transform.position, spot[currentSpot].transform.position) < 3)
		{
			ChangeSpot(currentSpot);
		}
	}
	
	myHUD.GetComponent<Minimap2>().objectif = item;
	
	}
	public void ChangeSpot(int _spot)
	{
		lastSpot = currentSpot;
		currentSpot = _spot;
		speedRate = 0.0005f;
	}
}
