/*
 * Draws the pointeurSouris texture as a 30 by 30 label under the mouse.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class CB_Curseur_trex : MonoBehaviour {
    public Texture2D pointeurSouris;
	
	public void OnGUI() {
        // Input.mousePosition counts y from the bottom while GUI counts from the top, hence
        // Screen.height minus y.
        GUI.Label(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 30, 30), pointeurSouris);
    }
	
	public int abs(object nb) {
		int nb2 = 0;
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", nb, 0))) {
			nb2 = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Multiply", nb, -1));
		}
		else {
			nb2 = RuntimeServices.UnboxInt32(nb);
		}
		return nb2;
	}
}
