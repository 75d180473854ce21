/*
 * Makes this object settle toward the ground beneath it. If the object it hit is not named in
 * CB_NomException, it casts a ray straight down for an object named "Terrain" and stores a point
 * 0.1 above the hit. Start tries this once, and Update keeps trying until it succeeds. After that,
 * unless the hit object is the terrain itself, the object glides toward that point.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CB_Flechette : MonoBehaviour
{
	public GameObject CB_ObjectTouche;

	public int CB_NombreException;

	public string[] CB_NomException;

	private bool CB_Exception;

	private Vector3 CB_PositionSolSousFlechette;

	private Vector3 CB_PositionBase;

	private bool CB_TerrainFind;

	public CB_Flechette()
	{
		CB_NomException = new string[CB_NombreException];
	}

	public virtual void Start()
	{
		CB_TerrainFind = false;
		CB_PositionBase = transform.position;
		CB_Exception = false;
		RaycastHit CB_Touch;
		CB_Touch = default(RaycastHit);
		// Only the first CB_NombreException names are compared, so that count must not exceed the
		// length of the array.
		for ( int i = 0; (i) < CB_NombreException; i++ ) {
			if ( CB_ObjectTouche.name == CB_NomException[i] ) {
				CB_Exception = true;
			}
		}
		if ( !(CB_Exception) && Physics.Raycast(transform.position, -Vector3.up, out CB_Touch) && CB_Touch.transform.gameObject.name == "Terrain" ) {
			CB_PositionSolSousFlechette = CB_Touch.point;
			CB_PositionSolSousFlechette.y = CB_PositionSolSousFlechette.y + 0.1f;
			CB_TerrainFind = true;
		}
	}

	public virtual void Update()
	{
		if ( !(CB_Exception)  ) {
			if ( !(CB_TerrainFind) ) {
				RaycastHit CB_Touch;
				CB_Touch = default(RaycastHit);
				if ( Physics.Raycast(transform.position, -Vector3.up, out CB_Touch) && CB_Touch.transform.gameObject.name == "Terrain" ) {
					CB_PositionSolSousFlechette = CB_Touch.point;
					CB_PositionSolSousFlechette.y = CB_PositionSolSousFlechette.y + 0.1f;
					CB_TerrainFind = true;
				}
			}
			if ( CB_ObjectTouche.name != "Terrain" && CB_TerrainFind ) {
				// Lerping by 3 × deltaTime covers a fixed share of the remaining gap each frame
				// (5% at 60 fps), so the object eases in rather than stopping sharply.
				transform.position = Vector3.Lerp(transform.position, CB_PositionSolSousFlechette, 3 * Time.deltaTime);
			}
		}
	}

	public virtual void Main()
	{
	}
}
