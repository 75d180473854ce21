/*
 * Fires a dart while CB_ModeVision's shoot mode is on, on E release or left click with ammo left.
 * It casts a ray through the screen centre and plays the shot sound. On a hit it spawns a
 * CB_SeringueHypodermique clone at the hit point, aims it along the shot and hands the hit object
 * to its CB_Flechette. The static CB_Cible holds the object hit this frame and is cleared each
 * frame in shoot mode.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CB_Tir : MonoBehaviour
{
	public static GameObject CB_Cible;

	public bool booleenMunitionTRex;

	public int NbTir;

	public int CB_MaxFlechette;

	public AudioClip CY_SonFusilTir;

	public Transform CB_SeringueHypodermique;

	public KeyCode CB_DEBUG_TOUCHE_AJOUT_FLECHETTE;

	private object CB_Clone;

	private Ray CB_Ray;

	private RaycastHit CB_RaycastHit;

	public virtual void Start()
	{
		booleenMunitionTRex = true;
		CB_Cible = null;
		NbTir = CB_MaxFlechette;
	}

	public virtual void Update()
	{
		if (CB_ModeVision.CB_ModeShootActive)
		{
			CB_Cible = null;
			if (Input.GetKeyUp(KeyCode.E) || Input.GetMouseButtonDown(0))
			{
				if (NbTir > 0)
				{
					CB_Ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
					// Ammo goes down only while booleenMunitionTRex is true, which Start sets;
					// with it false, shots cost nothing.
					if (booleenMunitionTRex)
					{
						NbTir = checked(NbTir - 1);
					}
					if ((bool)CY_SonFusilTir)
					{
						AudioSource.PlayClipAtPoint(CY_SonFusilTir, transform.position);
					}
					if (Physics.Raycast(CB_Ray, out CB_RaycastHit))
					{
						CB_Cible = CB_RaycastHit.transform.gameObject;
						CB_Clone = UnityEngine.Object.Instantiate(CB_SeringueHypodermique, CB_RaycastHit.point, Quaternion.identity);
						// The dart looks at a point past the hit along the ray, hit + (hit -
						// origin). For example, origin (0,0,0) and hit (0,0,10) give (0,0,20), so
						// it faces the shot direction.
						UnityRuntimeServices.Invoke(CB_Clone, "LookAt", new object[1] { CB_RaycastHit.point + (CB_RaycastHit.point - CB_Ray.origin) }, typeof(MonoBehaviour));
						RuntimeServices.SetProperty(RuntimeServices.Invoke(CB_Clone, "GetComponent", new object[1] { "CB_Flechette" }), "CB_ObjectTouche", CB_RaycastHit.transform.gameObject);
					}
				}
			}
		}
		// The debug key refills ammo in any mode.
		if (Input.GetKeyUp(CB_DEBUG_TOUCHE_AJOUT_FLECHETTE))
		{
			NbTir = CB_MaxFlechette;
		}
	}

	public void Main()
	{
	}
}
