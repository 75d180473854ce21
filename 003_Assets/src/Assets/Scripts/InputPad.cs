using UnityEngine;

// la manette : ses entrées ne sont prises que si EnableInput (GamePinceScript la coupe pendant les textes radio)
public class InputPad : MonoBehaviour {
	public static bool EnableInput;
}
