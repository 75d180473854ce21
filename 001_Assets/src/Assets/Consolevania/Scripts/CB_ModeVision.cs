/*
 * Toggles a first-person vision mode through static flags that other scripts read. Pressing the
 * binocular or sight key enters the mode. It hides the three player meshes, sets Player_Camera to
 * type 3 and applies the current zoom value. Pressing either key again restores the meshes, type 1
 * and a field of view of 60. The key pressed on entry picks shoot or binocular sub-mode, and
 * booleenTRex forces shoot. While a sub-mode is on, the scroll wheel zooms and OnGUI draws the
 * matching overlay.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CB_ModeVision : MonoBehaviour
{
	public static bool CB_ModeShootActive;

	public static bool CB_ModeJumelleActive;

	public static bool CB_ModeVisionActive;

	/// <summary>
	/// CB_Compteur is the value handed to AdjusteFildOfView. ActiveZoom keeps it between 5 and 50,
	/// and it is reset to 50 when the mode closes.
	/// </summary>
	public static float CB_Compteur;

	/// <summary>
	/// While this is true the mode can't be closed by key, and a closed mode reopens straight into
	/// shoot mode.
	/// </summary>
	public static bool booleenTRex;

	public AudioClip CB_ActivationVision;

	public KeyCode CB_ToucheJumelle;

	public Texture2D CB_Jumelle;

	public KeyCode CB_ToucheViseur;

	public Texture2D CB_Viseur;

	public AudioClip CY_SonZoom;

	public Texture2D CB_FiltreVision;

	private GameObject CB_Player;

	/// <summary>
	/// A random vertical offset is drawn again on each OnGUI call: from -100 to 99, since the int
	/// Range excludes its maximum. This makes the filter shake.
	/// </summary>
	private int CB_TremblementFiltre;

	public virtual void Start()
	{
		booleenTRex = false;
		CB_Player = GameObject.FindWithTag("Player");
		CB_ModeShootActive = false;
		CB_ModeJumelleActive = false;
		CB_Compteur = 50f;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(CB_ToucheJumelle) || Input.GetKeyDown(CB_ToucheViseur) || booleenTRex)
		{
			// This branch closes an open mode; booleenTRex blocks it, and neither branch then
			// runs.
			if (CB_ModeVisionActive && !booleenTRex)
			{
				CB_ModeVisionActive = false;
				CB_ModeShootActive = false;
				CB_ModeJumelleActive = false;
				CB_Compteur = 50f;
				GameObject.Find("Landevik/GRP_LANDEVIK/fusilhypo").renderer.enabled = true;
				GameObject.Find("Landevik/GRP_LANDEVIK/landevik").renderer.enabled = true;
				GameObject.Find("Landevik/GRP_LANDEVIK/lunettes").renderer.enabled = true;
				RuntimeServices.SetProperty(Camera.main.GetComponent("Player_Camera"), "CameraType", 1);
				UnityRuntimeServices.Invoke(Camera.main.GetComponent("Player_Camera"), "AdjusteFildOfView", new object[1] { 60 }, typeof(MonoBehaviour));
			}
			else if (!CB_ModeVisionActive)
			{
				if ((bool)CB_ActivationVision)
				{
					AudioSource.PlayClipAtPoint(CB_ActivationVision, transform.position);
				}
				// Raises the static CB_RequestQuit flag on CB_HologrammeMenuNavigation as the mode
				// opens.
				CB_HologrammeMenuNavigation.CB_RequestQuit = true;
				CB_ModeVisionActive = true;
				RuntimeServices.SetProperty(Camera.main.GetComponent("Player_Camera"), "CameraType", 3);
				UnityRuntimeServices.Invoke(Camera.main.GetComponent("Player_Camera"), "AdjusteFildOfView", new object[1] { CB_Compteur }, typeof(MonoBehaviour));
				GameObject.Find("Landevik/GRP_LANDEVIK/fusilhypo").renderer.enabled = false;
				GameObject.Find("Landevik/GRP_LANDEVIK/landevik").renderer.enabled = false;
				GameObject.Find("Landevik/GRP_LANDEVIK/lunettes").renderer.enabled = false;
				// If both keys go down in the same frame, the sight key wins.
				if ((Input.GetKeyDown(CB_ToucheViseur) && !CB_ModeShootActive) || booleenTRex)
				{
					CB_ModeShootActive = true;
					CB_ModeJumelleActive = false;
				}
				else if (Input.GetKeyDown(CB_ToucheJumelle) && !CB_ModeJumelleActive)
				{
					CB_ModeJumelleActive = true;
					CB_ModeShootActive = false;
				}
			}
		}
		// Zoom is polled every frame in either sub-mode, including the frame the mode opens.
		if (CB_ModeShootActive || CB_ModeJumelleActive)
		{
			ActiveZoom();
		}
	}

	public virtual void OnGUI()
	{
		// GUI items with a lower depth draw on top, so CB_LandevikMort's depth-0 game-over image
		// covers these overlays.
		GUI.depth = 1;
		if (CB_ModeShootActive && (bool)CB_Viseur)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), CB_Viseur);
		}
		else if (CB_ModeJumelleActive && (bool)CB_Jumelle)
		{
			CB_TremblementFiltre = UnityEngine.Random.Range(-100, 100);
			// The shaking filter is drawn first and the binocular mask on top of it.
			GUI.DrawTexture(new Rect(0f, CB_TremblementFiltre, Screen.width, Screen.height), CB_FiltreVision);
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), CB_Jumelle);
		}
	}

	public virtual void ActiveZoom()
	{
		// Scrolling down raises the value by 5 up to a cap of 50. The sound plays only while the
		// value stays below the cap, so 40 to 45 plays it and 45 to 50 is silent.
		if (Input.GetAxis("Mouse ScrollWheel") < 0f)
		{
			CB_Compteur += 5f;
			if (!(CB_Compteur < 50f))
			{
				CB_Compteur = 50f;
			}
			else if ((bool)CY_SonZoom)
			{
				AudioSource.PlayClipAtPoint(CY_SonZoom, transform.position, 250f);
			}
			UnityRuntimeServices.Invoke(Camera.main.GetComponent("Player_Camera"), "AdjusteFildOfView", new object[1] { CB_Compteur }, typeof(MonoBehaviour));
		}
		else if (Input.GetAxis("Mouse ScrollWheel") > 0f)
		{
			// Scrolling up lowers the value by 5 down to a floor of 5. Reaching the floor is
			// silent: 15 to 10 plays the sound, 10 to 5 does not.
			CB_Compteur -= 5f;
			if (!(CB_Compteur > 5f))
			{
				CB_Compteur = 5f;
			}
			else if ((bool)CY_SonZoom)
			{
				AudioSource.PlayClipAtPoint(CY_SonZoom, transform.position, 250f);
			}
			UnityRuntimeServices.Invoke(Camera.main.GetComponent("Player_Camera"), "AdjusteFildOfView", new object[1] { CB_Compteur }, typeof(MonoBehaviour));
		}
	}

	public void Main()
	{
	}
}
