/*
 * Runs a text event that the player starts by entering a zone. Entering points both minimaps and
 * the helicopter at the object named in Objectif and switches on this object's SetTexteEvent
 * component. Update then waits for Return while SetTexteEvent is enabled, or for bActive to be set
 * from outside. Activation disables both, writes TextMission to the "Text objectif" TextMesh and
 * can destroy the object. Entering also sets bActive on each listed event whose bActive is false
 * and whose SetTexteEvent is enabled, so an event left open elsewhere closes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ActiverTexteEvent : MonoBehaviour
{
	private float Timer;

	private bool Enabled;

	private GameObject HUD;

	private GameObject HUD2;

	private GameObject hologramme;

	public bool bActive;

	public string Objectif;

	public bool destroy;

	private int CB_NombreString;

	public string TextMission;

	public Component[] Events;

	private GameObject CB_Helico;

	public ActiverTexteEvent()
	{
		Objectif = string.Empty;
	}

	public virtual void Start()
	{
		bActive = false;
		Enabled = true;
		HUD = GameObject.Find("HUD");
		HUD2 = GameObject.Find("Objectif");
		hologramme = GameObject.Find("Text objectif");
		CB_Helico = GameObject.Find("Helico");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Enabled goes false once this event activates in Update, so the zone reacts only until
		// then.
		if (other.gameObject.tag == "Player" && Enabled)
		{
			// An empty Objectif skips retargeting; otherwise the object is looked up by name twice
			// and the name itself is passed to ChangeCenter.
			if (Objectif != string.Empty)
			{
				RuntimeServices.SetProperty(HUD2.GetComponent("MiniMap"), "cible", GameObject.Find(Objectif));
				RuntimeServices.SetProperty(HUD.GetComponent("Minimap2"), "objectif", GameObject.Find(Objectif));
				UnityRuntimeServices.Invoke(CB_Helico.GetComponent("CB_DeplacementHelico"), "ChangeCenter", new object[1] { Objectif }, typeof(MonoBehaviour));
			}
			// SetTexteEvent is switched on inside this loop, so if Events is empty it stays off.
			for (int i = 0; i < Events.Length; i++)
			{
				if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(Events[i].GetComponent("ActiverTexteEvent"), "bActive"), false))
				{
					if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(Events[i].GetComponent("SetTexteEvent"), "enabled"), true))
					{
						RuntimeServices.SetProperty(Events[i].GetComponent("ActiverTexteEvent"), "bActive", true);
					}
				}
				bActive = false;
				RuntimeServices.SetProperty(GetComponent("SetTexteEvent"), "enabled", true);
			}
		}
	}

	public virtual void Update()
	{
		// Events is rebuilt every frame from all ActiverTexteEvent components under the object
		// named Event, so destroyed events drop out of the list.
		Events = GameObject.Find("Event").GetComponentsInChildren(typeof(ActiverTexteEvent));
		// GetKey stays true every frame Return is held, but activation clears Enabled below, so
		// the press counts only once.
		if (Enabled && RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(GetComponent("SetTexteEvent"), "enabled"), true) && Input.GetKey(KeyCode.Return))
		{
			bActive = true;
		}
		if (bActive)
		{
			Enabled = false;
			RuntimeServices.SetProperty(GetComponent("SetTexteEvent"), "enabled", false);
			// An empty TextMission leaves the hologram text as it is.
			if (TextMission != string.Empty)
			{
				RuntimeServices.SetProperty(hologramme.GetComponent("TextMesh"), "text", TextMission);
			}
			if (destroy)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			bActive = false;
		}
	}

	public void Main()
	{
	}
}
