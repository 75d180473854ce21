using System.Collections.Generic;
using UnityEngine;

// couche d'entrée : les boutons et axes de UnityEngine.Input, plus des états de boutons posés par le code
// (SetButtonState ; un nom vide pose l'état de tous les boutons)
public static class InputManager {
	
	static Dictionary<string, bool> ButtonStates = new Dictionary<string, bool>();
	
	public static bool GetButton(string _Name)
	{
		bool State;
		return Input.GetButton(_Name) || (ButtonStates.TryGetValue(_Name, out State) && State);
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
