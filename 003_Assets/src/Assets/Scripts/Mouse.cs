using UnityEngine;

// état de la souris : mouseDown tant que le bouton gauche est enfoncé
public static class Mouse {
	public static bool mouseDown { get { return Input.GetMouseButton(0); } }
}
