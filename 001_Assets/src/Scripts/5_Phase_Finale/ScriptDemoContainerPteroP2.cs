/*
 * Moves a camera along a spline while keeping it aimed at this object, then returns control to the
 * player. Awake disables the script, so Start and Update run only after something else enables it.
 * Etat goes from 0 to 1 when the spline stops.
 */
using UnityEngine;

[System.Serializable]
public class	ScriptDemoContainerPteroP2	: MonoBehaviour
{
	// Etat == 0 : Init de la Demo
	public int	Etat;
	public bool	once;
	
	
	public GameObject	_SplineCamera;
	
	public void	Awake	()
	{
		// Start still runs on the first frame the component is enabled.
		enabled = false;
		
		Etat	= 0;
		once = true;		
	}
	
	public void	Start	()
	{
		// Bite damage is off during the demo. It comes back on, with the bite counter reset to 0,
		// when the spline stops.
		InGame.LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = false;
		_SplineCamera	= GameObject.Find("SplineCameraContainerPteroBB");
		
		InGame.ActiveGO	(InGame.HUD, false);

		InGame.ControlLandevikInGame(false);
		InGame.ActiveCam	("CameraDemoContainerPteroP2");

		_SplineCamera.GetComponent<SplineController>().enabled = true;
		
		GameObject.Find("CameraDemoContainerPteroP2").transform.position	= _SplineCamera.transform.position;
		GameObject.Find("CameraDemoContainerPteroP2").transform.LookAt(transform);
	}
	
	public void	Update	()
	{
		
		// Stand01 is started on the first Update only.
		if(once){
			InGame.JouerAnim(InGame.LandevikInGame, "Stand01");
			once = false;
		}
		
		// While the interpolator is moving, the demo camera copies the spline object's position
		// and keeps looking at this object.
		if(_SplineCamera.GetComponent<SplineInterpolator>().IsStopped == false)
		{	
			GameObject.Find("CameraDemoContainerPteroP2").transform.position	= _SplineCamera.transform.position;
			GameObject.Find("CameraDemoContainerPteroP2").transform.LookAt(transform);
		}
		else
		{
			InGame.ActiveCam("Main Camera");
			InGame.ControlLandevikInGame(true);
			InGame.ActiveGO	(InGame.HUD, true);
			Etat	= 1;
			CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
			
			InGame.LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = true;
		}
	}
}
