using UnityEngine;

[System.Serializable]
public class CB_Papillon : MonoBehaviour {
	public float delaiChgtDirection;			// temps entre changement de direction
	public float VitesseMax;					// vitesse max a utiliser
	public float tailleZone;					// zone où il ne peux pas aller plus loin

	public GameObject centre;					// point de centre

	private float myTimer;
	private bool insideZone;
	private Vector3 nextPos;
	private float VitesseCourante;
	private float ChangeDirectionCourante;
	private GameObject CB_Player;

	//===========================================================================================================

	// Use this for initialization
	public void Start () {
		GenerateNewPosition (this.transform.position + Random.insideUnitSphere);
		// Player is looked up once. It must exist with that tag at Start.
		CB_Player = GameObject.FindWithTag ("Player");
	}
	
	//===========================================================================================================
	
	// Update is called frame
	public void Update () {
		// Beyond 50 units from the player the butterfly freezes in place.
		if (Vector3.Distance (this.transform.position, CB_Player.transform.position) < 50) {
			insideZone = Vector3.Distance (transform.position, centre.transform.position) < tailleZone;	// verification de dispo pos

			if (insideZone == false) {
				GenerateNewPosition(centre.transform.position);
			} else if (Time.time > myTimer && insideZone == true) {
				GenerateNewPosition (this.transform.position + Random.insideUnitSphere);
			}

			transform.LookAt(nextPos);																		// direction du papillon
			// Lerp moves a fraction of the remaining gap, so it slows near the target. For
			// example, speed 3 at 60 fps covers 5% per frame.
			transform.position = Vector3.Lerp (transform.position, nextPos, Time.deltaTime * VitesseCourante);// avancee du papillon
		}
	}
	
	//===========================================================================================================
	
	// Appelée lorsque le papillon doit changer de direction
	public void GenerateNewPosition(Vector3 NewPosition) {
		nextPos = NewPosition;
		// Delay is random between half and full. For example, 4 gives 2 to 4 s.
		ChangeDirectionCourante = Random.Range(delaiChgtDirection * 0.5f, delaiChgtDirection);
		// Speed is picked the same way, from half of VitesseMax up to VitesseMax.
		VitesseCourante = Random.Range(VitesseMax * 0.5f, VitesseMax);
		myTimer = Time.time + ChangeDirectionCourante;
	}
}
