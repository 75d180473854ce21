/*
 * Runs phase 2 as a state machine in m_Etat, from 0 to 6. Most states wait for a trigger or demo
 * component to report Etat 1, then disable it, enable the next demo and advance. Start looks up
 * the scene objects by name and tag, hides the climbing meshes and places the player, container
 * and helicopter. Every frame, before the switch, Update lets Return clear the on-screen text and
 * calls InGame.Cage2D. After the switch it passes each of the five pteros to InGame.Cage3D. The
 * once flag gates the one-time actions at the start of a state.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
 
[System.Serializable]
public class ScriptMainPhase_2 : MonoBehaviour
{
	public GameObject _DemoContainerPtero;
	public GameObject _DemoMonteeContainer;
	public GameObject _DemoShootPtero;
	public GameObject _DemoPoseCage;
	public GameObject _ptero1;
	public GameObject _ptero2;
	public GameObject _ptero3;
	public GameObject _ptero4;
	public GameObject _ptero5;
	public GameObject _TriggerContainerPtero;
	public GameObject _TriggerEchelleContainer;
	/// <summary>
	/// 0 landing, 1 climbing the ladder, 2 climb demo, 3 shooting demo, 4 shooting pteros, 5 cage
	/// demo, 6 handoff to the recording phase.
	/// </summary>
	public int m_Etat;
	/// <summary>
	/// Counts the pteros hit in state 4; at 5 the machine moves to state 5.
	/// </summary>
	public int compteurPtero;
	public GameObject _MeshLandevikMonteeContainer;
	public GameObject _MeshLunettesMonteeContainer;
	public GameObject _MeshSnipeMonteeContainer;
	/// <summary>
	/// Set true by each transition that needs entry actions, and cleared once those actions have
	/// run.
	/// </summary>
	public bool once;
	public void Awake ()
	{
		// Disabled here, so Start and Update wait until another script enables this component.
		enabled = (false);
		once = (true);
		m_Etat = (0);
		compteurPtero = (0);
	}
	public void Start ()
	{
		_DemoContainerPtero = GameObject.Find("DemoContainerPteroP2");
		_DemoMonteeContainer = GameObject.Find("DemoMonteeContainerP2");
		_DemoShootPtero = GameObject.Find("DemoShootPteroP2");
		_DemoPoseCage = GameObject.Find("DemoPoseCageP2");
		_ptero1 = GameObject.Find("pteroA1");
		_ptero2 = GameObject.Find("pteroA2");
		_ptero3 = GameObject.Find("pteroA3");
		_ptero4 = GameObject.Find("pteroA4");
		_ptero5 = GameObject.Find("pteroA5");
		_TriggerContainerPtero = GameObject.Find("TriggerContainerPteroP2");
		_TriggerEchelleContainer = GameObject.Find("TriggerEchelleContainerP2");
		_MeshLandevikMonteeContainer = GameObject.FindWithTag("LandevikMeshMonteeContainer");
		_MeshLunettesMonteeContainer = GameObject.FindWithTag("LunettesMeshMonteeContainer");
		_MeshSnipeMonteeContainer = GameObject.FindWithTag("SnipeMeshMonteeContainer");
		// The climbing meshes stay hidden until the player climbs in state 1, and state 2 hides
		// them again.
		_MeshLandevikMonteeContainer.active = (false);
		_MeshLunettesMonteeContainer.active = (false);
		_MeshSnipeMonteeContainer.active = (false);
		InGame.LandevikInGame.transform.position = (new Vector3(886, 51, 1083));
		InGame.ContainerInGame.transform.position = (new Vector3(1201, 127.56f, 675.3f));
		InGame.ContainerInGame.transform.rotation = (Quaternion.identity);
		InGame.HelicoInGame.transform.rotation = (Quaternion.identity);
		// The helicopter is placed relative to the container, so this must follow the container's
		// placement above.
		InGame.HelicoInGame.transform.position = (InGame.ContainerInGame.transform.position + new Vector3(-4, -1, -3));
		// Enumerating a Transform yields its children, so every ptero under PteroGpAttaque starts
		// at speed 20. State 4 lowers this to 12.
		IEnumerator enumStart = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(InGame.PteroGpAttaque, "transform"));
		while (enumStart.MoveNext())
		{
			Transform t = (Transform)RuntimeServices.Coerce(enumStart.Current, typeof(Transform));
			InGame.SetSpeed(t.gameObject, (20));
			UnityRuntimeServices.Update(enumStart, t);
		}
	}
	public void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Return))
		{
			InGame.CleanText();
		}
		InGame.Cage2D(InGame.CageInGame, InGame.TrexInGame);
		switch (m_Etat)
		{
			// Entry: shows the landing text and points both minimap markers at the helicopter. The
			// state then waits for the player to stand in the container trigger.
			case 0 :
			{
				if (once)
				{
					InGame.ShowText("TexteAtterrissage");
					RuntimeServices.SetProperty(GameObject.Find("Objectif").GetComponent("MiniMap"), "cible", InGame.HelicoInGame);
					RuntimeServices.SetProperty(GameObject.Find("HUD").GetComponent("Minimap2"), "objectif", InGame.HelicoInGame);
					once = (false);
				}
				// That trigger holds Etat at 1 only while the player is inside, so the test must
				// pass during a frame the player is there.
				if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_TriggerContainerPtero.GetComponent("ScriptTriggerContainerPteroP2"), "Etat"), 1))
				{
					RuntimeServices.SetProperty(_TriggerContainerPtero.GetComponent("ScriptTriggerContainerPteroP2"), "enabled", false);
					RuntimeServices.SetProperty(_DemoContainerPtero.GetComponent("ScriptDemoContainerPteroP2"), "enabled", true);
					once = (true);
					m_Etat = (1);
				}
				break;
			}
			// Waits for the container demo to finish, then for E to be pressed while the player is
			// in the ladder trigger.
			case 1 :
			{
				if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_DemoContainerPtero.GetComponent("ScriptDemoContainerPteroP2"), "Etat"), 1))
				{
					if (once)
					{
						RuntimeServices.SetProperty(_DemoContainerPtero.GetComponent("ScriptDemoContainerPteroP2"), "enabled", false);
						InGame.ShowText("TexteMonteeContainer");
						once = (false);
					}
					// GetKeyDown is true only on the frame of the press, so the player must
					// already be in the ladder trigger when pressing E.
					if (Input.GetKeyDown(KeyCode.E) && RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_TriggerEchelleContainer.GetComponent("ScriptTriggerEchelleContainerP2"), "Etat"), 1))
					{
						RuntimeServices.SetProperty(_TriggerEchelleContainer.GetComponent("ScriptTriggerEchelleContainerP2"), "enabled", false);
						_MeshLandevikMonteeContainer.active = (true);
						_MeshLunettesMonteeContainer.active = (true);
						_MeshSnipeMonteeContainer.active = (true);
						RuntimeServices.SetProperty(_DemoMonteeContainer.GetComponent("ScriptDemoMonteeContainerP2"), "enabled", true);
						once = (true);
						m_Etat = (2);
					}
				}
				break;
			}
			// After the climb demo, this retargets both minimap markers to CagePteroAttaque, hides
			// the climbing meshes and starts the shooting demo, all in one frame.
			case 2 :
			{
				if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_DemoMonteeContainer.GetComponent("ScriptDemoMonteeContainerP2"), "Etat"), 1))
				{
					if (once)
					{
						RuntimeServices.SetProperty(GameObject.Find("Objectif").GetComponent("MiniMap"), "cible", InGame.CagePteroAttaque);
						RuntimeServices.SetProperty(GameObject.Find("HUD").GetComponent("Minimap2"), "objectif", InGame.CagePteroAttaque);
						once = (false);
					}
					_MeshLandevikMonteeContainer.active = (false);
					_MeshLunettesMonteeContainer.active = (false);
					_MeshSnipeMonteeContainer.active = (false);
					RuntimeServices.SetProperty(_DemoMonteeContainer.GetComponent("ScriptDemoMonteeContainerP2"), "enabled", false);
					RuntimeServices.SetProperty(_DemoShootPtero.GetComponent("ScriptDemoShootPteroP2"), "enabled", true);
					once = (true);
					m_Etat = (3);
				}
				break;
			}
			// Waits for the shooting demo to finish before live shooting starts.
			case 3 :
			{
				if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_DemoShootPtero.GetComponent("ScriptDemoShootPteroP2"), "Etat"), 1))
				{
					RuntimeServices.SetProperty(_DemoShootPtero.GetComponent("ScriptDemoShootPteroP2"), "enabled", false);
					m_Etat = (4);
				}
				break;
			}
			// Keeps the player on the container by clamping x to 1099..1109 and z to 1089..1109.
			// On any breach, y is also set to 11.4 above the helicopter and a warning appears.
			// With the helicopter at y 120 and the player at x 1097, the player moves to x 1099, y
			// 131.4.
			case 4 :
			{
				if (InGame.LandevikInGame.transform.position.x < 1099)
				{
					// Height is corrected only when a bound is crossed, and inside the box y is
					// left alone.
					float hauteur = InGame.HelicoInGame.transform.position.y + 11.4f;
					Vector3 p = InGame.LandevikInGame.transform.position;
					p.y = hauteur;
					InGame.LandevikInGame.transform.position = p;
					p = InGame.LandevikInGame.transform.position;
					p.x = (1099);
					InGame.LandevikInGame.transform.position = p;
					InGame.ShowText("TexteBordContainer");
				}
				if (InGame.LandevikInGame.transform.position.x > 1109)
				{
					float hauteur = InGame.HelicoInGame.transform.position.y + 11.4f;
					Vector3 p = InGame.LandevikInGame.transform.position;
					p.y = hauteur;
					InGame.LandevikInGame.transform.position = p;
					p = InGame.LandevikInGame.transform.position;
					p.x = (1109);
					InGame.LandevikInGame.transform.position = p;
					InGame.ShowText("TexteBordContainer");
				}
				if (InGame.LandevikInGame.transform.position.z < 1089)
				{
					float hauteur = InGame.HelicoInGame.transform.position.y + 11.4f;
					Vector3 p = InGame.LandevikInGame.transform.position;
					p.y = hauteur;
					InGame.LandevikInGame.transform.position = p;
					p = InGame.LandevikInGame.transform.position;
					p.z = (1089);
					InGame.LandevikInGame.transform.position = p;
					InGame.ShowText("TexteBordContainer");
				}
				if (InGame.LandevikInGame.transform.position.z > 1109)
				{
					float hauteur = InGame.HelicoInGame.transform.position.y + 11.4f;
					Vector3 p = InGame.LandevikInGame.transform.position;
					p.y = hauteur;
					InGame.LandevikInGame.transform.position = p;
					p = InGame.LandevikInGame.transform.position;
					p.z = (1109);
					InGame.LandevikInGame.transform.position = p;
					InGame.ShowText("TexteBordContainer");
				}
				// Reapplied every frame while shooting pteros, so the T-rex ammo flag stays false
				// throughout this state.
				RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_Tir"), "booleenMunitionTRex", false);
				// once is still true from the transition into state 3, so the pteros slow to 12 on
				// the first frame of this state only.
				if (once)
				{
					IEnumerator enumSpeed = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(InGame.PteroGpAttaque, "transform"));
					while (enumSpeed.MoveNext())
					{
						Transform t = (Transform)RuntimeServices.Coerce(enumSpeed.Current, typeof(Transform));
						InGame.SetSpeed(t.gameObject, (12));
						UnityRuntimeServices.Update(enumSpeed, t);
					}
					once = (false);
				}
				// A ptero counts when it is the current CB_Tir.CB_Cible and its GOInfo touche is
				// still falsy. Setting touche to 1 keeps a repeated hit on the same ptero from
				// counting twice.
				IEnumerator enumPtero = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(InGame.PteroGpAttaque, "transform"));
				while (enumPtero.MoveNext())
				{
					Transform ptero = (Transform)RuntimeServices.Coerce(enumPtero.Current, typeof(Transform));
					if (CB_Tir.CB_Cible == ptero.gameObject && !RuntimeServices.ToBool(RuntimeServices.GetProperty(ptero.GetComponent("GOInfo"), "touche")))
					{
						compteurPtero = checked(compteurPtero + 1);
						RuntimeServices.SetProperty(ptero.GetComponent("GOInfo"), "touche", 1);
						UnityRuntimeServices.Update(enumPtero, ptero);
					}
				}
				// After five distinct hits, this starts the cage demo and stops the smoke emitter.
				// It also turns off the vision, shoot and binocular modes, sets CB_Compteur to 50,
				// shows the player's renderers and sets the main camera to type 1 with field of
				// view 60.
				if (!(compteurPtero < 5))
				{
					RuntimeServices.SetProperty(_DemoPoseCage.GetComponent("ScriptDemoPoseCageP2"), "enabled", true);
					RuntimeServices.SetProperty(GameObject.Find("FumiParticule").GetComponent("EllipsoidParticleEmitter"), "emit", false);
					m_Etat = (5);
					CB_ModeVision.CB_ModeVisionActive = (false);
					CB_ModeVision.CB_ModeShootActive = (false);
					CB_ModeVision.CB_ModeJumelleActive = (false);
					CB_ModeVision.CB_Compteur = (50);
					GameObject.Find("Landevik/GRP_LANDEVIK/fusilhypo").renderer.enabled = (true);
					GameObject.Find("Landevik/GRP_LANDEVIK/landevik").renderer.enabled = (true);
					GameObject.Find("Landevik/GRP_LANDEVIK/lunettes").renderer.enabled = (true);
					RuntimeServices.SetProperty(Camera.main.GetComponent("Player_Camera"), "CameraType", 1);
					UnityRuntimeServices.Invoke(Camera.main.GetComponent("Player_Camera"), "AdjusteFildOfView", new object[]{60}, typeof(MonoBehaviour));
				}
				break;
			}
			// When the cage demo reports done, this moves the player to a fixed point and moves
			// on.
			case 5 :
			{
				if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_DemoPoseCage.GetComponent("ScriptDemoPoseCageP2"), "Etat"), 1))
				{
					InGame.LandevikInGame.transform.position = (new Vector3(882, 110, 1089));
					RuntimeServices.SetProperty(_DemoPoseCage.GetComponent("ScriptDemoPoseCageP2"), "enabled", false);
					m_Etat = (6);
				}
				break;
			}
			// Runs for one frame. It puts the container at its final spot, turned 90 degrees about
			// the up axis, with the player 11.42 units above it, and enables the recording phase
			// script.
			case 6 :
			{
				InGame.ContainerInGame.transform.position = (new Vector3(864.8f, 46.58f, 1079.8f));
				InGame.LandevikInGame.transform.position = (new Vector3(864.8f, 58, 1079.8f));
				InGame.ContainerInGame.transform.rotation = (Quaternion.AngleAxis(90, Vector3.up));
				RuntimeServices.SetProperty(GameObject.Find("PhaseEnregistrementBB").GetComponent("ScriptMainPhaseEnregistrement"), "enabled", true);
				InGame.ShowLandevikInGame(true);
				// Update stops after this frame, and the cage calls below still run once more.
				enabled = (false);
				break;
			}
		}
		// An unhit ptero is passed to Cage3D with CagePteroAttaque and a hit one with Cage2InGame.
		// The same pattern repeats for all five pteros.
		if (!RuntimeServices.ToBool(RuntimeServices.GetProperty(_ptero1.GetComponent("GOInfo"), "touche")))
		{
			InGame.Cage3D(InGame.CagePteroAttaque, _ptero1);
		}
		else
		{
			InGame.Cage3D(InGame.Cage2InGame, _ptero1);
		}
		if (!RuntimeServices.ToBool(RuntimeServices.GetProperty(_ptero2.GetComponent("GOInfo"), "touche")))
		{
			InGame.Cage3D(InGame.CagePteroAttaque, _ptero2);
		}
		else
		{
			InGame.Cage3D(InGame.Cage2InGame, _ptero2);
		}
		if (!RuntimeServices.ToBool(RuntimeServices.GetProperty(_ptero3.GetComponent("GOInfo"), "touche")))
		{
			InGame.Cage3D(InGame.CagePteroAttaque, _ptero3);
		}
		else
		{
			InGame.Cage3D(InGame.Cage2InGame, _ptero3);
		}
		if (!RuntimeServices.ToBool(RuntimeServices.GetProperty(_ptero4.GetComponent("GOInfo"), "touche")))
		{
			InGame.Cage3D(InGame.CagePteroAttaque, _ptero4);
		}
		else
		{
			InGame.Cage3D(InGame.Cage2InGame, _ptero4);
		}
		if (!RuntimeServices.ToBool(RuntimeServices.GetProperty(_ptero5.GetComponent("GOInfo"), "touche")))
		{
			InGame.Cage3D(InGame.CagePteroAttaque, _ptero5);
		}
		else
		{
			InGame.Cage3D(InGame.Cage2InGame, _ptero5);
		}
	}
	public void Main ()
	{
	}
}
