using UnityEngine;

public class GeneralLabo : MonoBehaviour {
	
	GameObject LightHangar;
	GameObject LightCouloire;
	GameObject Giro;
	
	GameObject TargetPlayer; // Qui je cherche à bery
	
	GameObject WithShadowObject; // c'est tjr la même vu que je l'active à un moment et je veux désactiver les shadow.
	
	GameObject LightHardShadowLabo;
	GameObject LightHardShadowLabo2;
	bool HardShadow;
	
	Vector3 PositionHangar 	= new Vector3(-46, 69, -28);  // position du gameobject qui fait le changement de lighting
	Vector3 PositionCouloir = new Vector3(-210, 45, 55);  // position du gameobject qui fait le changement de lighting
	Vector3 ActiveLightLabo = new Vector3(-155, 60, -69); // position où le jt va atteindre pour ne plus avoir les ombres portées
	Vector3 Positionshadow  = new Vector3(-145, 55, -65); // position max des ombres portées
	
	Color Couloir = new Color(0.1f, 0.1f, 0.15f);
	Color Other	  = new Color(0.050f, 0.045f, 0.045f);
	
	public static bool ActiveLabo = false;
	public static bool ActiveHangar1 = false;
	public static bool ActiveHangar2 = false;
	public static bool ActiveCouloir = false;
	
	GameObject Labo;
	GameObject Hangar1;
	GameObject Hangar2;
	GameObject CouloirMesh;
	
	/// <summary>
	/// 1 labo, 2 hangar, 3 corridor, 4 only turns Giro off. It is public static, so it can be
	/// changed from outside this class.
	/// </summary>
	public static int StateGame = 1;
	
	void Start () {
		LightHangar = GameObject.Find("LightHangar"); LightCouloire = GameObject.Find("LightCouloire"); Giro = GameObject.Find("Giro");
		TargetPlayer = GameObject.FindGameObjectWithTag("Player"); WithShadowObject = GameObject.Find("WithShadowObject");
		LightHardShadowLabo = GameObject.Find("LightHardShadowLabo"); LightHardShadowLabo2 = GameObject.Find("LightHardShadowLabo2");
		Labo = GameObject.Find("Labo"); Hangar1 = GameObject.Find("Hangar1"); Hangar2 = GameObject.Find("Hangar2"); CouloirMesh = GameObject.Find("CouloirMesh");
	}
	
	// Update is called once per frame
	void Update () {
		
		// Each state reapplies its whole light set every frame, not just once when the state
		// changes.
		switch (StateGame) {
		case 1:
			// active le moment le labo	
				ActiveLabo = true;
				Giro.SetActiveRecursively(false);
				LightCouloire.SetActiveRecursively(false);
				LightHangar.SetActiveRecursively(false);
				LightHardShadowLabo.SetActiveRecursively(true);
				LightHardShadowLabo2.SetActiveRecursively(false);
			
			// A Lerp factor of deltaTime gives an exponential ease. At 60 fps each frame closes
			// about 1/60 of the remaining gap to the target colour.
			RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Other, 1 * Time.deltaTime);
			
			break;
		case 2:
			// active le moment le hangar
				Giro.SetActiveRecursively(true);
				LightCouloire.SetActiveRecursively(false);
				LightHangar.SetActiveRecursively(true);
				LightHardShadowLabo.SetActiveRecursively(false);
			
			// Baisser les ambient lighting
			RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Other, 1 * Time.deltaTime);
			
			// While HardShadow is set, the second labo light stays on. Once the player comes
			// within 3 units of Positionshadow, it stays off for the rest of state 2.
			if (HardShadow) {
				if (Vector3.Distance(TargetPlayer.transform.position, Positionshadow) < 3) {
					HardShadow = false;
				}
				LightHardShadowLabo2.SetActiveRecursively(true);
			}
			else{
				LightHardShadowLabo2.SetActiveRecursively(false);
			}
			
			
			break;
		case 3:
			// active le moment le couloir 
				Giro.SetActiveRecursively(true);
				LightCouloire.SetActiveRecursively(true);
				LightHangar.SetActiveRecursively(false);
				LightHardShadowLabo.SetActiveRecursively(false);
				LightHardShadowLabo2.SetActiveRecursively(false);
			
			// Baisse l'ambient lighting pour le couloir
			RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Couloir, 1 * Time.deltaTime);

			break;
		case 4:
				Giro.SetActiveRecursively(false);
			break;
		}
	// These checks run after the switch, so a new state's lights take effect on the next frame.
	// This method only ever moves StateGame to 2 or 3.
	if (Vector3.Distance(TargetPlayer.transform.position, PositionHangar) < 4) {
			StateGame = 2;
		}
		
		if (Vector3.Distance(TargetPlayer.transform.position, PositionCouloir) < 4) {
			StateGame = 3;
		}
		
		// This method only ever activates WithShadowObject and never deactivates it.
		if (Vector3.Distance(TargetPlayer.transform.position, Positionshadow) < 150) {
			WithShadowObject.SetActiveRecursively(true);
		}
		
		// Each mesh group follows its static flag every frame, so setting a flag shows or hides
		// the group on the next Update.
		if (ActiveLabo) {
			Labo.SetActiveRecursively(true);
		}
		else{
			Labo.SetActiveRecursively(false);
		}
		
		if (ActiveHangar1) {
			Hangar1.SetActiveRecursively(true);
		}
		else{
			Hangar1.SetActiveRecursively(false);
		}
		
		if (ActiveHangar2) {
			Hangar2.SetActiveRecursively(true);
		}
		else{
			Hangar2.SetActiveRecursively(false);
		}
		
		if (ActiveCouloir) {
			CouloirMesh.SetActiveRecursively(true);
		}
		else{
			CouloirMesh.SetActiveRecursively(false);
		}
	}
}
