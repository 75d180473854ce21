/*
 * Holds minimap settings and computes where an objective arrow sits on the minimap border.
 * CalculPositionFleche measures the angle between a horizontal reference vector and
 * VecteurCibleObjectif. Then, depending on which half of the minimap the objective icon lies in,
 * it places PositionFlecheObjectif on the right, left, top or bottom edge using a tangent of that
 * angle.
 */
using UnityEngine;

public class Minimap2 : MonoBehaviour {

	public GameObject cible ;
	public GameObject objectif ;
	
	public Texture2D TextureMinimap ;
	public Vector2 SizeTextureMinimap ;
	public Texture2D TextureCursor ;
	public Vector2 CursorSize ;
	public Vector2 PositionMinimap ;
	public Vector2 SizeMinimap ;
	public Vector2 SizeMap ;
	public GUIStyle  style ;
	private Vector2 scrollPosition = new Vector2(0.5f , 0.5f );
	private Vector2 PositionPerso ;
	private Vector2 Coeff ;
	
	public Texture2D TextureFlecheObjectif ;
	public Texture2D TextureIconeObjectif ;
	public Vector2 SizeIcone ; 
	private Vector2 PositionIconeObjectif ;
	private Vector2 VecteurCibleObjectif ;
	private Vector2 PositionFlecheObjectif ;
	private float angle ; 
	private Vector2 pivot ;
	private Vector2 Newpos ;
	private Vector2 Newpos2 ;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void CalculPositionFleche()
	{
		
		// ---------------- Calcul de L'angle -------------------
		Vector2 NorthVector2 = new Vector2( (SizeMinimap.x/2) , 0 ) ;
		// Vector3.Angle returns an unsigned angle from 0 to 180 degrees, so the side the target
		// lies on comes from the PositionIconeObjectif.y test below.
		float angle = Vector3.Angle( NorthVector2 , VecteurCibleObjectif ) ;
	
	
	
		angle *= Mathf.Deg2Rad ;// Angle mesuer en degre pour cause de la fonction Angle mais il est plus pratique de travailler avec des radiant venant du C ;)
		
						
		if( PositionIconeObjectif.y <= SizeMinimap.y/2 )
		{
		
			if( angle > 0 && angle <= Mathf.PI/4 )// 3
			{
				// Example: with SizeMinimap 200x200 and an angle of 30 degrees, y = 100 -
				// tan(30°)*100 ≈ 42.3, and x is 200 minus half the icon width.
				PositionFlecheObjectif.x = SizeMinimap.x - (SizeIcone.x/2) ;
				PositionFlecheObjectif.y = SizeMinimap.y/2 - Mathf.Tan(angle)*(SizeMinimap.x/2) ;
			}
			
			else if( angle >  Mathf.PI/4  && angle <= Mathf.PI/2)// 1
			{
				PositionFlecheObjectif.y = 0 ;
				// Example: with the same 200x200 map and an angle of 60 degrees, x = 100 +
				// tan(30°)*100 ≈ 157.7 on the edge at y 0.
				PositionFlecheObjectif.x =SizeMinimap.y/2+ Mathf.Tan(Mathf.PI/2-angle)*(SizeMinimap.y/2) ;
			}
			
			else if( angle > Mathf.PI/2 && angle <=3*Mathf.PI/4 )// 1
			{
				PositionFlecheObjectif.y = 0 ;
				PositionFlecheObjectif.x =SizeMinimap.y/2 - Mathf.Tan(angle-Mathf.PI/2)*(SizeMinimap.y/2) ;
			}
			else if( angle > 3*Mathf.PI/4 && angle <= 2*Mathf.PI )// 4
			{
				PositionFlecheObjectif.x = 0+(SizeIcone.x/2) ;
				PositionFlecheObjectif.y = SizeMinimap.y/2 - Mathf.Tan(2*Mathf.PI-angle)*(SizeMinimap.x/2) ;
			}
			
		}
		else if( PositionIconeObjectif.y >= SizeMinimap.y/2 )
		{
			// This mirrors the previous half: each formula adds the tangent offset instead of
			// subtracting it, and the top-edge cases move to y = height minus icon height.
			if( angle > 0 && angle <= Mathf.PI/4 )// 3
			{
				PositionFlecheObjectif.x = SizeMinimap.x - (SizeIcone.x/2) ;
				PositionFlecheObjectif.y = SizeMinimap.y/2 + Mathf.Tan(angle)*(SizeMinimap.x/2) ;
			}
			
			else if( angle >  Mathf.PI/4  && angle <= Mathf.PI/2)// 2
			{
				PositionFlecheObjectif.y =SizeMinimap.y - SizeIcone.y ;
				PositionFlecheObjectif.x = SizeMinimap.y/2 + Mathf.Tan(Mathf.PI/2-angle)*(SizeMinimap.y/2) ;
			}
			
			else if( angle > Mathf.PI/2 && angle <=3*Mathf.PI/4 )// 2
			{
				
				PositionFlecheObjectif.y =SizeMinimap.y - SizeIcone.y ;
				PositionFlecheObjectif.x = SizeMinimap.y/2 - Mathf.Tan(angle-Mathf.PI/2)*(SizeMinimap.y/2) ;
			}
			else if( angle > 3*Mathf.PI/4 && angle <= 2*Mathf.PI )// 4
			{
				PositionFlecheObjectif.x = 0+(SizeIcone.x/2) ;
				PositionFlecheObjectif.y = SizeMinimap.y/2+ Mathf.Tan(2*Mathf.PI-angle)*(SizeMinimap.x/2) ;
			}
		}
		
		
	}
	
}
