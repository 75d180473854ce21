/*
 * Options button handler that only logs a message when called.
 */
using UnityEngine;

[System.Serializable]
public class CB_Options : MonoBehaviour
{
	public  void CB_Appel()
	{
		Debug.Log("Options");
	}

	public  void Main()
	{
	}

	public CB_Options()
	{
	}

}
