using UnityEngine;

public partial class Player_Camera {
	// Ajustement de la position de la camera : en mode Mario Kart (Type 1) sur le cercle autour du personage,
	// à DistanceCercle du point A (UpCercle au dessus du personage), à l'angle AngleRotateOnPlayer, rapprochée
	// devant un mur (jusqu'à DistanceWithPointA au plus près) ; en mode QTE (Type 2) à PosCamera_QTE ;
	// à la 1ère personne (Type 3) dans la tête du personage (AdjusteHeigt)
	void AdjusteCameraPosition()
	{
		if(CameraType == 1)
		{
			Vector3 CameraA = PlayerTarget.transform.position + Vector3.up*UpCercle;
			Angle = AngleRotateOnPlayer * (Mathf.PI / 180);
			Vector3 Direction = new Vector3(Mathf.Sin(Angle), 0, -Mathf.Cos(Angle)); // derrière le personage, là où AdjusteCameraRotation (lacet -AngleRotateOnPlayer) regarde vers lui
			float Distance = Mathf.Max(AdjustDistanceWithRaycast(CameraA, Direction, DistanceCercle), DistanceWithPointA);
			PosCamera = CameraA + Direction * Distance;
		}
		else if(CameraType == 2)
		{
			PosCamera = PosCamera_QTE;
		}
		else if(CameraType == 3)
		{
			PosCamera = PlayerTarget.transform.position + Vector3.up*AdjusteHeigt;
		}
		
		if (LerpOnCamera) { // adoucie le déplacement de la camera
		transform.position = Vector3.Lerp(transform.position, PosCamera, Time.deltaTime * Smooth);
		} else {
		transform.position = PosCamera;
		}
	}
}
