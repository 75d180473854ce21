/*
 * A state machine in m_Etat drives this phase. Each cutscene script is run by setting its enabled
 * flag and then polling its Etat through the Boo runtime by name. The order is: ScriptDemoFuiteBB,
 * recording BBTrexInGame near its cage, reaching TrexInGame, ScriptDemoDebutPoursuite, then the
 * pursuit until TriggerPiege reports Etat 1. After that come the liane sequence, DemoDebutFin, and
 * finally the handover to Phase_Finale. The once and respawn flags carry state across the return
 * to state 3 after a capture.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ScriptMainPhaseEnregistrement : MonoBehaviour
{
	public GameObject _DemoEnregistrementBB;

	public GameObject _DemoFuiteBB;

	public GameObject _DemoDebutPoursuite;

	public GameObject _TriggerDemoEnregBB;

	public GameObject _TriggerPiege;

	public int m_Etat;

	public bool once;

	/// <summary>
	/// This flag is set when TrexInGame comes within 10 units of Landevik during the pursuit, and
	/// it changes what state 3 does.
	/// </summary>
	public bool respawn;

	public void Awake()
	{
		enabled = false;
		once = true;
		respawn = false;
		m_Etat = 0;
	}

	public void Start()
	{
		_DemoDebutPoursuite = GameObject.Find("DemoDebutPoursuite");
		_DemoEnregistrementBB = GameObject.Find("DemoEnregistrementBB");
		_DemoFuiteBB = GameObject.Find("DemoFuiteBB");
		_TriggerDemoEnregBB = GameObject.Find("TriggerEnregistrementBB");
		_TriggerPiege = GameObject.Find("TriggerPiege");
	}

	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Return))
		{
			InGame.CleanText();
		}
		// From state 2 onward, HelicoFollow runs every frame, including the frame in which state 7
		// disables this script.
		if (m_Etat >= 2)
		{
			InGame.HelicoFollow(InGame.LandevikInGame);
		}
		switch (m_Etat)
		{
		// This state lasts one frame: it aims both minimaps at BBTrexInGame, places Landevik, BB
		// Trex and Trex, and enables ScriptDemoFuiteBB.
		case 0:
			RuntimeServices.SetProperty(GameObject.Find("Objectif").GetComponent("MiniMap"), "cible", InGame.BBTrexInGame);
			RuntimeServices.SetProperty(GameObject.Find("HUD").GetComponent("Minimap2"), "objectif", InGame.BBTrexInGame);
			InGame.LandevikInGame.transform.position = new Vector3(864.8f, 88f, 1079.8f);
			InGame.Cage2D(InGame.CageInGame, InGame.TrexInGame);
			InGame.BBTrexInGame.transform.position = new Vector3(511f, 101f, 898f);
			InGame.TrexInGame.transform.position = new Vector3(487f, 101f, 914f);
			RuntimeServices.SetProperty(_DemoFuiteBB.GetComponent("ScriptDemoFuiteBB"), "enabled", true);
			m_Etat = 1;
			break;
		case 1:
			InGame.Cage2D(InGame.CageInGame, InGame.TrexInGame);
			// ScriptDemoFuiteBB reports Etat 1 at its end. The once block then disables it and
			// moves BBTrexInGame onto CageEnregistrement_BB.
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_DemoFuiteBB.GetComponent("ScriptDemoFuiteBB"), "Etat"), 1))
			{
				InGame.Cage2D(InGame.CageEnregistrement_BB, InGame.BBTrexInGame);
				if (once)
				{
					RuntimeServices.SetProperty(GameObject.Find("DemoFuiteBB").GetComponent("ScriptDemoFuiteBB"), "enabled", false);
					InGame.BBTrexInGame.transform.position = InGame.CageEnregistrement_BB.transform.position;
					InGame.ShowText("TexteEnregistrementBB");
					once = false;
				}
				// Moving on needs E pressed while Landevik is within 30 units of BBTrexInGame.
				if (Input.GetKeyDown(KeyCode.E) && Vector3.Distance(InGame.LandevikInGame.transform.position, InGame.BBTrexInGame.transform.position) < 30f)
				{
					RuntimeServices.SetProperty(_DemoEnregistrementBB.GetComponent("ScriptDemoEnregistrementBB"), "enabled", true);
					m_Etat = 2;
					once = true;
					InGame.ActiveGO(InGame.ContainerMeshliane, true);
					InGame.ContainerInGame.transform.position = new Vector3(0f, 0f, 0f);
				}
			}
			break;
		case 2:
			InGame.Cage2D(InGame.CageInGame, InGame.TrexInGame);
			// Etat 2 is the cri moment of ScriptDemoEnregistrementBB, and the BB Trex is not
			// passed to its cage then.
			if (!RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_DemoEnregistrementBB.GetComponent("ScriptDemoEnregistrementBB"), "Etat"), 2))
			{
				InGame.Cage2D(InGame.CageEnregistrement_BB, InGame.BBTrexInGame);
			}
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_DemoEnregistrementBB.GetComponent("ScriptDemoEnregistrementBB"), "Etat"), 1))
			{
				GameObject racine = GameObject.FindWithTag("RacineDemo");
				RuntimeServices.SetProperty(racine.GetComponent("MeshParticleEmitter"), "enabled", false);
				RuntimeServices.SetProperty(racine.GetComponent("ParticleRenderer"), "enabled", false);
				RuntimeServices.SetProperty(_DemoEnregistrementBB.GetComponent("ScriptDemoEnregistrementBB"), "enabled", false);
				RuntimeServices.SetProperty(GameObject.Find("Objectif").GetComponent("MiniMap"), "cible", InGame.TrexInGame);
				RuntimeServices.SetProperty(GameObject.Find("HUD").GetComponent("Minimap2"), "objectif", InGame.TrexInGame);
				InGame.ShowText("TexteEcouteMaman");
				once = true;
				m_Etat = 3;
			}
			break;
		case 3:
			// After a capture, once is still true from the E press below, so this reset runs a
			// single time.
			if (respawn && once)
			{
				InGame.BBTrexInGame.transform.position = InGame.CageEnregistrement_BB.transform.position;
				RuntimeServices.SetProperty(GameObject.Find("Objectif").GetComponent("MiniMap"), "cible", InGame.TrexInGame);
				RuntimeServices.SetProperty(GameObject.Find("HUD").GetComponent("Minimap2"), "objectif", InGame.TrexInGame);
				InGame.JouerAnim(InGame.TrexInGame, "Marche");
				once = false;
			}
			InGame.Cage2D(InGame.CageInGame, InGame.TrexInGame);
			InGame.Cage2D(InGame.CageEnregistrement_BB, InGame.BBTrexInGame);
			// Within 80 units, the first press enables ScriptDemoDebutPoursuite. After a capture
			// only the text is shown, because that script still reports Etat 1 and state 4
			// proceeds at once.
			if (Input.GetKeyDown(KeyCode.E) && Vector3.Distance(InGame.LandevikInGame.transform.position, InGame.TrexInGame.transform.position) < 80f)
			{
				if (!respawn)
				{
					RuntimeServices.SetProperty(_DemoDebutPoursuite.GetComponent("ScriptDemoDebutPoursuite"), "enabled", true);
				}
				else
				{
					InGame.ShowText("TexteFuite");
				}
				once = true;
				m_Etat = 4;
			}
			break;
		case 4:
			// Everything below waits for Etat 1 and then repeats every frame.
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_DemoDebutPoursuite.GetComponent("ScriptDemoDebutPoursuite"), "Etat"), 1))
			{
				RuntimeServices.SetProperty(_DemoDebutPoursuite.GetComponent("ScriptDemoDebutPoursuite"), "enabled", false);
				RuntimeServices.SetProperty(GameObject.Find("Objectif").GetComponent("MiniMap"), "cible", InGame.CagePteroAttaque);
				RuntimeServices.SetProperty(GameObject.Find("HUD").GetComponent("Minimap2"), "objectif", InGame.CagePteroAttaque);
				// The pursuit cage is moved onto Landevik's current position before TrexInGame is
				// passed to it.
				InGame.CagePoursuiteLandevikInGame.transform.position = InGame.LandevikInGame.transform.position;
				InGame.Cage2D(InGame.CagePoursuiteLandevikInGame, InGame.TrexInGame);
				// Under 10 units, both creatures are reset to their cages, respawn and
				// CB_LandevikGameOver are set, and the machine returns to state 3.
				if (Vector3.Distance(InGame.LandevikInGame.transform.position, InGame.TrexInGame.transform.position) < 10f)
				{
					InGame.BBTrexInGame.transform.position = InGame.CageEnregistrement_BB.transform.position;
					InGame.TrexInGame.transform.position = InGame.CageInGame.transform.position;
					InGame.TrexModeAgressif(InGame.LandevikInGame);
					respawn = true;
					CB_LandevikMort.CB_LandevikGameOver = true;
					InGame.ControlLandevikInGame(true);
					InGame.ShowText("TexteEcouteMaman");
					m_Etat = 3;
				}
				// The trap is checked even in a capture frame; if both happen in the same frame,
				// m_Etat ends at 5 because it is assigned last.
				if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(_TriggerPiege.GetComponent("TriggerPiege"), "Etat"), 1))
				{
					once = true;
					m_Etat = 5;
					InGame.ActiveGO(InGame.TrexMeshDem_2, true);
					InGame.ActiveGO(InGame.LandevikMeshDem, true);
					InGame.ShowTrexInGame(false);
					InGame.ShowLandevikInGame(false);
				}
			}
			break;
		case 5:
			// This state lasts one frame: it activates the three liane meshes, the ListenerArene
			// listener, the music and TrexLandevikLiane, then moves to state 6.
			InGame.Liane1_MeshDem.active = true;
			InGame.Liane2_MeshDem.active = true;
			InGame.Liane3_MeshDem.active = true;
			RuntimeServices.SetProperty(GameObject.Find("ListenerArene").GetComponent("AudioListener"), "enabled", true);
			InGame.PlaySound("SourceMusique", InGame.ListenerInGame, InGame.ListenerInGame, 0);
			RuntimeServices.SetProperty(GameObject.Find("Anim_liane").GetComponent("TrexLandevikLiane"), "enabled", true);
			m_Etat = 6;
			break;
		case 6:
			// This waits for DemoDebutFin's Etat 1 and then disables that component.
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(GameObject.Find("DemoDebutFin").GetComponent("DemoDebutFin"), "Etat"), 1))
			{
				RuntimeServices.SetProperty(GameObject.Find("DemoDebutFin").GetComponent("DemoDebutFin"), "enabled", false);
				m_Etat = 7;
			}
			break;
		case 7:
			// This enables Phase_Finale and stops further Updates of this script.
			RuntimeServices.SetProperty(GameObject.Find("Phase_Finale").GetComponent("Phase_Finale"), "enabled", true);
			enabled = false;
			break;
		}
	}

	public void Main()
	{
	}
}
