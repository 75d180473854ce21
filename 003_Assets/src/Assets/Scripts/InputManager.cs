using System.Collections.Generic;
using UnityEngine;

// couche d'entrée de la console de la pince : ses boutons (GetButton vrai tant que le bouton est relâché,
// comme ses contacts au repos ; GetButtonDown quand il s'enfonce), son axe, et l'état (voyant) posé par le code
// pour chaque bouton (SetButtonState ; un nom vide pose l'état de tous les boutons)
public static class InputManager {
	
	static Dictionary<string, bool> ButtonStates = new Dictionary<string, bool>();
	
	public static bool GetButton(string _Name)
	{
		return !Input.GetButton(_Name);
	}
	
	public static bool GetButtonDown(string _Name)
	{
		return Input.GetButtonDown(_Name);
	}
	
	public static float GetAxis(string _Name)
	{
		return Input.GetAxis(_Name);
	}
	
	public static void SetButtonState(string _Name, bool _State)
	{
		if (_Name == "") {
			foreach (string Name in new List<string>(ButtonStates.Keys)) {
				ButtonStates[Name] = _State;
			}
		}
		else {
			ButtonStates[_Name] = _State;
		}
	}
}
