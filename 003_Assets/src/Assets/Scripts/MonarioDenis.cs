using UnityEngine;

// état du personnage joueur partagé avec le jeu de la pince : arme en main, et s'il est occupé ailleurs (canvious)
public class MonarioDenis : MonoBehaviour {
	public static bool weaponEquiped;
	public static bool canvious;
}
