/*
 * Looks up the player, camera, a decor animation, two more cameras and a pelvis joint by name in
 * Start, sets the decor animation to play once, and halts when the player or camera is missing.
 */
using UnityEngine;

public class qte_Labo_Passerelle : MonoBehaviour {
	
	public Texture Texture_QTE;

	GameObject Player;
	GameObject Camera;
	GameObject TargetCamera;
	GameObject AnimDecor;
	
	GameObject Camera1;
	GameObject Camera2;
	bool Qte_Active;
	float TimerBegin;
	
	float TimerBeginSound;
	
	Vector3 Position1;
	Vector3 Position2;
	
	bool qte_1 = false;
	bool qte_2= false;
	
	bool SoundActive;
	
	int QTE_STATE; // QTE activé ou non1
	
	QTE_Generique Monter;
	QTE_Generique MonterFinal;
	
	void Start () {
		Player = GameObject.Find("Player");
		Camera = GameObject.Find("Camera");
		
		AnimDecor = GameObject.Find("QTE01_Piaf_v2");
		AnimDecor.animation.wrapMode = WrapMode.Once;
		
		Camera1 = GameObject.Find("camera2");
		Camera2 = GameObject.Find("camera3");
		
		TargetCamera = GameObject.Find("JOINT_PELVIS");
		
		// Debug.Break pauses the editor so the missing-object error shows at once.
		if (Player == null || Camera==null)
			{
		    Debug.LogError("Impossible de trouver le player ou la camera");
			Debug.Break();
			}
	}
	
	
}
