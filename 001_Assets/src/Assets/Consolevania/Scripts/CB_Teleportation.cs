/*
 * Moves the player to the point under the mouse cursor when T is pressed while the HUD's
 * CB_HUDGeneral reports CB_PointeurActif. The cursor ray from the main camera must hit a collider;
 * otherwise nothing moves.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CB_Teleportation : MonoBehaviour
{
	private GameObject CB_Player;

	private GameObject CB_HUD;

	private Ray CB_Ray;

	private RaycastHit CB_RaycastHit;

	public virtual void Start()
	{
		CB_Player = GameObject.FindWithTag("Player");
		CB_HUD = GameObject.Find("HUD");
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.T) && RuntimeServices.ToBool(RuntimeServices.GetProperty(CB_HUD.GetComponent("CB_HUDGeneral"), "CB_PointeurActif")))
		{
			CB_Ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(CB_Ray, out CB_RaycastHit))
			{
				// The player's pivot is placed on the hit point itself, with no offset for its
				// height.
				CB_Player.transform.position = CB_RaycastHit.point;
			}
		}
	}

	public void Main()
	{
	}
}
