/*
 * While CB_ModeVision.CB_ModeJumelleActive is true, Update casts a ray from the main camera
 * through the screen centre each frame. From the name of the collider it hits, Update fills text
 * fields describing the target and sets CB_Type: 1 for creatures with full stats, 2 for items with
 * only a name and description, and 0 when nothing listed is hit. OnGUI then draws those fields in
 * the style taken from the HUD object's CB_HUDGeneral. It also draws the distance from the player
 * to the hit point and a number derived from CB_ModeVision.CB_Compteur.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CB_Jumelle : MonoBehaviour
{
	/// <summary>
	/// The text fields from here to CB_Descriptif are filled by the Reference methods and set to
	/// null by AucuneReference.
	/// </summary>
	private string CB_Nom;

	private string CB_Poid;

	private string CB_Longueur;

	private string CB_Hauteur;

	private string CB_RegimeAlimentaire;

	private string CB_Attitude;

	private string CB_Descriptif;

	/// <summary>
	/// Chooses the OnGUI layout: 0 draws no description, 1 draws all seven fields, and 2 draws only
	/// name and description.
	/// </summary>
	private int CB_Type;

	/// <summary>
	/// Looked up by name in Start; its CB_HUDGeneral supplies the style for every field OnGUI
	/// draws.
	/// </summary>
	private GameObject CB_HUD;

	private GameObject CB_Player;

	/// <summary>
	/// Measured from the player, not the camera, to the hit point; when the ray misses, it keeps
	/// its last value.
	/// </summary>
	private float CB_DistancePlayerHit;

	private Ray CB_Ray;

	private RaycastHit CB_RaycastHit;

	/// <summary>
	/// Both lookups run only once, so objects named HUD and tagged Player must already exist when
	/// this component starts.
	/// </summary>
	public virtual void Start()
	{
		CB_HUD = GameObject.Find("HUD");
		CB_Player = GameObject.FindWithTag("Player");
	}

	/// <summary>
	/// Does nothing while the mode is off; the fields keep their values, but OnGUI draws nothing
	/// either.
	/// </summary>
	public virtual void Update()
	{
		if ( CB_ModeVision.CB_ModeJumelleActive ) {
			// Screen.width/2 is integer division, so on a 1023-pixel-wide screen the ray passes
			// through x = 511.
			CB_Ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width/2, Screen.height/2));
			if ( Physics.Raycast(CB_Ray, out CB_RaycastHit) ) {
				CB_DistancePlayerHit = Vector3.Distance(CB_Player.transform.position, CB_RaycastHit.point);
				// The name is read through a late-bound lookup and compared with each known name
				// in turn; the first match wins.
				object CB_NameHit = RuntimeServices.GetProperty(CB_RaycastHit.collider, "name");
				if ( RuntimeServices.EqualityOperator(CB_NameHit, "Compsognathus") ) {
					CB_Type = 1;
					ReferenceCompsognathus();
				}
				else {
					if ( RuntimeServices.EqualityOperator(CB_NameHit, "Chasmosaure") ) {
						CB_Type = 1;
						ReferenceChasmosaure();
					}
					else {
						if ( RuntimeServices.EqualityOperator(CB_NameHit, "Omeisaure") ) {
							CB_Type = 1;
							ReferenceOmeisaure();
						}
						else {
							if ( RuntimeServices.EqualityOperator(CB_NameHit, "Pterodactyle") ) {
								CB_Type = 1;
								ReferencePterosaure();
							}
							else {
								if ( RuntimeServices.EqualityOperator(CB_NameHit, "Parasaurolophus") ) {
									CB_Type = 1;
									ReferenceParasaurolophus();
								}
								else {
									if ( RuntimeServices.EqualityOperator(CB_NameHit, "Iguanodon") ) {
										CB_Type = 1;
										ReferenceIguanodon();
									}
									else {
										if ( RuntimeServices.EqualityOperator(CB_NameHit, "Brachiosaure") ) {
											CB_Type = 1;
											ReferenceBrachiosaure();
										}
										else {
											// Munition and Nid are type 2, so only their name and
											// description are drawn.
											if ( RuntimeServices.EqualityOperator(CB_NameHit, "Munition") ) {
												CB_Type = 2;
												ReferenceMunition();
											}
											else {
												if ( RuntimeServices.EqualityOperator(CB_NameHit, "Nid") ) {
													CB_Type = 2;
													ReferenceNid(CB_RaycastHit);
												}
												else {
													// PfBrachio1 to PfBrachio3 reuse the same entry as
													// the name Brachiosaure.
													if ( RuntimeServices.EqualityOperator(CB_NameHit, "PfBrachio1") ) {
														CB_Type = 1;
														ReferenceBrachiosaure();
													}
													else {
														if ( RuntimeServices.EqualityOperator(CB_NameHit, "PfBrachio2") ) {
															CB_Type = 1;
															ReferenceBrachiosaure();
														}
														else {
															if ( RuntimeServices.EqualityOperator(CB_NameHit, "PfBrachio3") ) {
																CB_Type = 1;
																ReferenceBrachiosaure();
															}
															else {
																// ptero1 to ptero7 and pteroA1 to pteroA3 all reuse
																// the entry chosen for the name Pterodactyle.
																if ( RuntimeServices.EqualityOperator(CB_NameHit, "ptero1") ) {
																	CB_Type = 1;
																	ReferencePterosaure();
																}
																else {
																	if ( RuntimeServices.EqualityOperator(CB_NameHit, "ptero2") ) {
																		CB_Type = 1;
																		ReferencePterosaure();
																	}
																	else {
																		if ( RuntimeServices.EqualityOperator(CB_NameHit, "ptero3") ) {
																			CB_Type = 1;
																			ReferencePterosaure();
																		}
																		else {
																			if ( RuntimeServices.EqualityOperator(CB_NameHit, "ptero4") ) {
																				CB_Type = 1;
																				ReferencePterosaure();
																			}
																			else {
																				if ( RuntimeServices.EqualityOperator(CB_NameHit, "ptero5") ) {
																					CB_Type = 1;
																					ReferencePterosaure();
																				}
																				else {
																					if ( RuntimeServices.EqualityOperator(CB_NameHit, "ptero6") ) {
																						CB_Type = 1;
																						ReferencePterosaure();
																					}
																					else {
																						if ( RuntimeServices.EqualityOperator(CB_NameHit, "ptero7") ) {
																							CB_Type = 1;
																							ReferencePterosaure();
																						}
																						else {
																							if ( RuntimeServices.EqualityOperator(CB_NameHit, "pteroA1") ) {
																								CB_Type = 1;
																								ReferencePterosaure();
																							}
																							else {
																								if ( RuntimeServices.EqualityOperator(CB_NameHit, "pteroA2") ) {
																									CB_Type = 1;
																									ReferencePterosaure();
																								}
																								else {
																									if ( RuntimeServices.EqualityOperator(CB_NameHit, "pteroA3") ) {
																										CB_Type = 1;
																										ReferencePterosaure();
																									}
																									else {
																										// TREX and BabyTRex share one entry.
																										if ( RuntimeServices.EqualityOperator(CB_NameHit, "TREX") ) {
																											CB_Type = 1;
																											ReferenceTRex();
																										}
																										else {
																											if ( RuntimeServices.EqualityOperator(CB_NameHit, "BabyTRex") ) {
																												CB_Type = 1;
																												ReferenceTRex();
																											}
																											else {
																												// A collider with a name not listed above clears the
																												// description.
																												AucuneReference();
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else {
				// A miss also clears the fields, but the previous distance is still drawn.
				AucuneReference();
			}
		}
	}

	/// <summary>
	/// Fetches CB_HUDGeneral from CB_HUD again for every field on every call. The stat fields sit
	/// at fixed pixel positions, while the last two are placed relative to the screen size.
	/// </summary>
	public virtual void OnGUI()
	{
		// In Unity, a lower GUI.depth draws on top of scripts that use higher values.
		GUI.depth = 0;
		if ( CB_ModeVision.CB_ModeJumelleActive ) {
			// Type 0 draws no description, but the two numbers below still appear.
			if ( CB_Type == 0 ) {
			}
			else {
				if ( CB_Type == 1 ) {
					GUI.TextField( new Rect(400, 600, Screen.width, 20), "Nom : " + CB_Nom, ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
					GUI.TextField( new Rect(50, 625, Screen.width, 20), "Poid : " + CB_Poid, ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
					GUI.TextField( new Rect(350, 625, Screen.width, 20), "Longueur : " + CB_Longueur, ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
					GUI.TextField( new Rect(690, 625, Screen.width, 20), "Hauteur : " + CB_Hauteur, ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
					GUI.TextField( new Rect(50, 650, Screen.width, 20), "Regime : " + CB_RegimeAlimentaire, ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
					GUI.TextField( new Rect(350, 650, Screen.width, 20), "Attitude : " + CB_Attitude, ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
					GUI.TextField( new Rect(50, 675, Screen.width, 20), "Descriptif : " + CB_Descriptif, ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
				}
				else {
					if ( CB_Type == 2 ) {
						GUI.TextField( new Rect(400, 600, Screen.width, 20), "Nom : " + CB_Nom, ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
						GUI.TextField( new Rect(50, 675, Screen.width, 20), "Descriptif : " + CB_Descriptif, ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
						// Type 2 entries set only name and description, so any stats left from a
						// creature aimed at earlier are cleared here, during drawing.
						CB_Poid = null;
						CB_Longueur = null;
						CB_Hauteur = null;
						CB_RegimeAlimentaire = null;
						CB_Attitude = null;
					}
				}
			}
			// On a 1920×1080 screen this box starts at x = 960 − 460.8 = 499.2 and y = 540 − 43.2
			// = 496.8, to the left of the aim point.
			GUI.TextField( new Rect(Screen.width*0.5f-Screen.width*0.24f, Screen.height*0.5f-Screen.height*0.04f, Screen.width, 20), CB_DistancePlayerHit.ToString(), ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
			// Same row, starting at 960 + 422.4 = 1382.4 on a 1920-wide screen; it shows 55 minus
			// CB_ModeVision.CB_Compteur, for example 40 when the counter is 15.
			GUI.TextField( new Rect(Screen.width*0.5f+Screen.width*0.22f, Screen.height*0.5f-Screen.height*0.04f, Screen.width, 20), (55-CB_ModeVision.CB_Compteur).ToString(), ((CB_HUDGeneral)(CB_HUD.GetComponent( typeof(CB_HUDGeneral) ))).CB_Style );
		}
	}

	/// <summary>
	/// Sets type 0 and nulls every text field, so no description is drawn until another listed name
	/// is hit.
	/// </summary>
	public virtual void AucuneReference()
	{
		CB_Type = 0;
		CB_Nom = null;
		CB_Poid = null;
		CB_Longueur = null;
		CB_Hauteur = null;
		CB_RegimeAlimentaire = null;
		CB_Attitude = null;
		CB_Descriptif = null;
	}

	/// <summary>
	/// Each creature entry sets all seven fields that the type 1 layout draws; Update sets CB_Type
	/// before calling any Reference method.
	/// </summary>
	public virtual void ReferenceCompsognathus()
	{
		CB_Nom = "Compsognathus";
		CB_Poid = "2.5 kg";
		CB_Longueur = "0.7 / 1.4 m";
		CB_Hauteur = "0.25 m";
		CB_RegimeAlimentaire = "Carnivore, Insectivore";
		CB_Attitude = "Agressif";
		CB_Descriptif = "Petit carnivore bipede tres agile, ce qui en fait un bon chasseur";
	}

	public virtual void ReferenceChasmosaure()
	{
		CB_Nom = "Chasmosaure";
		CB_Poid = "4.5 / 8 t";
		CB_Longueur = "8 / 9 m";
		CB_Hauteur = "4 m";
		CB_RegimeAlimentaire = "Herbivore";
		CB_Attitude = "Passif";
		CB_Descriptif = "Herbivore massif ayant une grande collerette osseuse et trois cornes";
	}

	public virtual void ReferenceOmeisaure()
	{
		CB_Nom = "Omeisaure";
		CB_Poid = "6 / 20 t";
		CB_Longueur = "30 m";
		CB_Hauteur = "20 m";
		CB_RegimeAlimentaire = "Herbivore";
		CB_Attitude = "Passif";
		CB_Descriptif = "Herbivore titanesque mesurant plus de 30 m de long";
	}

	/// <summary>
	/// Chosen for the name Pterodactyle and for every listed ptero name; in all these cases the
	/// displayed name is Pterodactyle.
	/// </summary>
	public virtual void ReferencePterosaure()
	{
		CB_Nom = "Pterodactyle";
		CB_Poid = "20 kg";
		CB_Longueur = "6 / 8 m";
		CB_Hauteur = "0.5 m";
		CB_RegimeAlimentaire = "Carnivore";
		CB_Attitude = "Passif";
		CB_Descriptif = "Dinosaure volant ayant une envergure tres grande";
	}

	public virtual void ReferenceParasaurolophus()
	{
		CB_Nom = "Parasaurolophus";
		CB_Poid = "800 kg";
		CB_Longueur = "3 m";
		CB_Hauteur = "2.5 m";
		CB_RegimeAlimentaire = "Herbivore";
		CB_Attitude = "Passif";
		CB_Descriptif = "Possede une crte osseuse flamboyante se trouvant sur une tete haute, en dome.";
	}

	/// <summary>
	/// Uses the same weight, length and height values as the Parasaurolophus entry; only the
	/// description differs.
	/// </summary>
	public virtual void ReferenceIguanodon()
	{
		CB_Nom = "Iguanodon";
		CB_Poid = "800 kg";
		CB_Longueur = "3 m";
		CB_Hauteur = "2.5 m";
		CB_RegimeAlimentaire = "Herbivore";
		CB_Attitude = "Passif";
		CB_Descriptif = "Possede une griffe au niveau du pouce pour ce defendre contre ces ennemis.";
	}

	/// <summary>
	/// Reached from four names: Brachiosaure and PfBrachio1 to PfBrachio3.
	/// </summary>
	public virtual void ReferenceBrachiosaure()
	{
		CB_Nom = "Brachiosaure";
		CB_Poid = "30  50 tonnes";
		CB_Longueur = "25 m";
		CB_Hauteur = "12 m";
		CB_RegimeAlimentaire = "Herbivore";
		CB_Attitude = "Passif";
		CB_Descriptif = "Possede un cou immense comprenant 12 vertebres de 70cm";
	}

	/// <summary>
	/// Reached from both TREX and BabyTRex, so both show the same figures.
	/// </summary>
	public virtual void ReferenceTRex()
	{
		CB_Nom = "tyrannosaure";
		CB_Poid = "5 a 7 tonnes";
		CB_Longueur = "12 m";
		CB_Hauteur = "6 m";
		CB_RegimeAlimentaire = "Carnivore";
		CB_Attitude = "Agressif";
		CB_Descriptif = "Le plus grand des carnivores de son temps";
	}

	/// <summary>
	/// Sets only name and description; OnGUI clears the stat fields for type 2.
	/// </summary>
	public virtual void ReferenceMunition()
	{
		CB_Nom = "Caisse de munition";
		CB_Descriptif = "Flechette hypodermique, endormant la cible tres rapidement";
	}

	/// <summary>
	/// Besides the text, if the hit object carries a component named CB_Nid, sets its CB_NidRepere
	/// to true.
	/// </summary>
	public virtual void ReferenceNid( RaycastHit hit )
	{
		CB_Nom = "Nid de dinosaure";
		CB_Descriptif = "Un nid contenant quelque oeuf de dinosaure.";
		// GetComponent is called by type name twice, once to test for the component and once to
		// set the property, and this happens on every frame the nest stays under the ray.
		if ( RuntimeServices.ToBool(RuntimeServices.Invoke(RuntimeServices.GetProperty(hit.collider, "gameObject"), "GetComponent", new object[] { "CB_Nid" })) ) {
			RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(hit.collider, "gameObject"), "GetComponent", new object[] { "CB_Nid" }), "CB_NidRepere", true);
		}
	}

	public virtual void Main()
	{
	}
}
