using UnityEngine;

[System.Serializable]
public class CB_Oiseau : MonoBehaviour {
	public float delaiChgtDirection;				// temps entre changement de direction
	public float vitesse;							// vitesse de deplacement
	public float tailleZone;						// zone où il ne peux pas aller plus loin

	public GameObject centre;						// point de centre

	private Quaternion rotation;
	private float myTimer;
	private bool insideZone;
	private Vector3 nextPos;

	//===========================================================================================================

	// Use this for initialization
	public void Start () {
		// insideUnitSphere gives an offset of at most 1 unit.
		GenerateNewPosition (this.transform.position + Random.insideUnitSphere);
	}
	
	//===========================================================================================================

	// Update is called frame
	public void Update () {
		// Outside the zone the target is reset to the centre on every frame. A new random point is
		// picked only inside the zone, after the timer.
		insideZone = Vector3.Distance (transform.position, centre.transform.position) < tailleZone;	// verification de dispo pos

		if (insideZone == false) {
			GenerateNewPosition(centre.transform.position);
		} else if (Time.time > myTimer && insideZone == true) {
			GenerateNewPosition (this.transform.position + Random.insideUnitSphere);
		}

		rotation = Quaternion.LookRotation (nextPos - this.transform.position);						// direction de l'oiseau
		// A factor of deltaTime gives a gradual turn that lags behind the target.
		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime);

		// The direction is normalized, so speed stays at vitesse units per second whatever the
		// distance.
		transform.Translate ((((nextPos - this.transform.position).normalized) * (Time.deltaTime * vitesse)), Space.World);					// avancee de l'oiseau
	}

	//===========================================================================================================

	// Appelée lorsque l'oiseau doit changer de direction
	public void GenerateNewPosition(Vector3 NewPosition) {
		nextPos = NewPosition;
		myTimer = Time.time + delaiChgtDirection;
	}
}
