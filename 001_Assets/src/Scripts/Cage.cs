using UnityEngine;

[System.Serializable]
public class Cage : MonoBehaviour {
	public string nomCage;						// nom de la cage
	public float delaiChgtDirection;			// temps entre changement de direction
	public float vitesse;						// vitesse de deplacement
	public float tailleZone;					// zone où il ne peux pas aller plus loin

	private GameObject centre;					// point de centre
	private Quaternion rotation;
	private float myTimer;
	private bool insideZone;
	private Vector3 nextPos;
	private GameObject StartCenter;

	//===========================================================================================================

	// Use this for initialization
	public void Start () {
		// Found by name once. It stays null if no object has that name.
		centre = GameObject.Find (nomCage);
		// Kept so ReinitCenter can restore it after ChangeCenter.
		StartCenter = centre;
		// First target is up to 500 units away in any direction.
		GenerateNewPosition (this.transform.position + Random.insideUnitSphere * 500);
	}
	
	//===========================================================================================================
	
	// Update is called frame
	public void Update () {
		// Distance is measured in the XZ plane only, so height is ignored.
		insideZone = Vector2.Distance (new Vector2(transform.position.x, transform.position.z), new Vector2(centre.transform.position.x, centre.transform.position.z)) < tailleZone;	// verification de dispo pos

		// The zone is checked only when the timer expires. The dino can roam past tailleZone for
		// up to delaiChgtDirection seconds.
		if (Time.time > myTimer) {
			if (insideZone == true) {
				GenerateNewPosition (this.transform.position + Random.insideUnitSphere * 500);
			}
			else if (insideZone == false) {
				GenerateNewPosition(centre.transform.position);
			}
		}

		rotation = Quaternion.LookRotation (nextPos - this.transform.position);						// direction du dino
		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime);

		transform.Translate ((((nextPos - this.transform.position).normalized) * (Time.deltaTime * vitesse)), Space.World);					// avancee du dino
	}

	//===========================================================================================================

	// Appelée lorsque le dino doit changer de direction
	public void GenerateNewPosition(Vector3 NewPosition) {
		nextPos = NewPosition;
		// Target keeps the current height, so movement stays horizontal.
		nextPos.y = this.transform.position.y;
		myTimer = Time.time + delaiChgtDirection;
	}

	public void ChangeCenter(string Center) {
		// The new centre takes effect at the next timer expiry.
		centre = GameObject.Find (Center);
	}

	public void ReinitCenter() {
		centre = StartCenter;
	}
}
