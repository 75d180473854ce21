using UnityEngine;

public partial class Player_Camera : MonoBehaviour {
	// jouete qui est le gameobject du personage sur le quel sera mise la caméra
	public GameObject PlayerTarget;
	// valeur de l'angle de rotation pour la camera au depart du jeu
	public float AngleRotateOnStart;
	// valeur qui est utilisé pour alluzter la mathématique de la camera
	private const float EPSILON = 0.001f;
	// type de camera, dans ce script il en a deux la camera mode Mario Kart et la camera du mode QTE(Type 2)
	public static float Smooth = 20;
	/// <summary>
	/// Static and shared: Player_Controller turns the player to the negation of this angle. Mouse X
	/// adds to it, scaled by deltaTime.
	/// </summary>
	public static float AngleRotateOnPlayer = 0;
	/// <summary>
	/// 1 is the orbit camera with computed pitch, 2 takes RotCamera_QTE and 3 is first person from
	/// DirectFirstPersonne. Any other value makes the rotation target identity.
	/// </summary>
	public static int CameraType = 1;
	public static Vector3 PosCamera_QTE = new Vector3();
	public static Quaternion RotCamera_QTE = Quaternion.Euler(Vector3.zero);
	public LayerMask MaskCamera = 0;
	
	public float UpCercle = 3.5f; 		// Hauteur à la quelle sera la caméra
	public float DistanceCercle = 5f; 	// distance à laquel sera la caméra une foie sur le cercle
	public float DistanceWithPointA = 1f; // distance de protection à laquel la camera va s'arrété fasse à un mur
	public float MouseSpeedRotation = 2;
	public float MouseSpeedRotationUp = 2;
	public float AdjusteHeigt = 4.5f;
	public static bool LerpOnCamera = true;
	public static bool ActiveMouseForRotate = true;
	public static Vector3 DirectFirstPersonne = new Vector3();
	
	
	float CloserRadius = 0.2f;
	private float AngleUper = 0f;
	
	// Coordonné de la position de la camera
	Vector3 PosCamera = new Vector3();
	
	// For the contoller, if it's a cartoon or a first person
	CharacterController Controller;
	private float Angle = 0f; // valeur en degrée pour la rotation en Y de la camera
	
	public Player_Camera ()
    {
    }

	// Use this for initialization
	void Start () {
		// Frozen so physics cannot turn the camera against the script.
		if(rigidbody!= null)
		rigidbody.freezeRotation = true;
		// Pour la rotation de la caméra au depart en 3D
		Vector3 CameraA = PlayerTarget.transform.position + Vector3.up*UpCercle;
		// calcul des axes de la camera pour qu'elle apparaisse au bon endroit
		Vector3 PosCAM = new Vector3(CameraA.x + (Mathf.Cos(AngleRotateOnPlayer * (Mathf.PI / 180)) * DistanceCercle),
			                       CameraA.y,
			                       CameraA.z + (Mathf.Sin(AngleRotateOnPlayer * (Mathf.PI / 180)) * DistanceCercle));

		transform.position = PosCAM;
		// apelle du controller pour le personage
		Controller  =(CharacterController)GetComponent("CharacterController");
		// Fild Of view à 60
		AdjusteFildOfView (60f);
		
		// This runs after the placement above, so that placement uses whatever AngleRotateOnPlayer
		// held before.
		AngleRotateOnPlayer = AngleRotateOnStart;
	}
	// transformation d'un quaternion en coordonnée x y z
	Vector3 VectorDirectionByQuaternion(Quaternion _Rotate)
   	{
        	// Builds the rotation matrix and returns its third column, which is the rotated
        	// forward axis. An identity rotation gives (0,0,1).
        	float[] matrix = new float[16];
        
        	float xx = _Rotate.x * _Rotate.x;
        	float xy = _Rotate.x * _Rotate.y;
        	float xz = _Rotate.x * _Rotate.z;
        	float xw = _Rotate.x * _Rotate.w;
        
        	float yy = _Rotate.y * _Rotate.y;
        	float yz = _Rotate.y * _Rotate.z;
        	float yw = _Rotate.y * _Rotate.w;
        
        	float zz = _Rotate.z * _Rotate.z;
        	float zw = _Rotate.z * _Rotate.w;
        
        	matrix[0]  = 1 - 2 * ( yy + zz );
        	matrix[1]  =     2 * ( xy - zw );
        	matrix[2]  =     2 * ( xz + yw );
        
        	matrix[4]  =     2 * ( xy + zw );
        	matrix[5]  = 1 - 2 * ( xx + zz );
        	matrix[6]  =     2 * ( yz - xw );
        
        	matrix[8]  =     2 * ( xz - yw );
        	matrix[9]  =     2 * ( yz + xw );
        	matrix[10] = 1 - 2 * ( xx + yy );
        
        	matrix[3]  = matrix[7] = matrix[11] = matrix[12] = matrix[13] = matrix[14] = 0;
        	matrix[15] = 1;
        
       		return new Vector3(matrix[2],matrix[6],matrix[10]);
   	}
	// ajuste la distance entre la camera et le personage, permet d'éviter que la camera traverse les murs du décor, en mode Mario Kart
	float AdjustDistanceWithRaycast(Vector3 _Target, Vector3 _Direction, float _Distance)
	{
		RaycastHit hit;
		// Only layers in MaskCamera block the ray. With mask 0 nothing is hit and the full
		// distance comes back.
		if(Physics.Raycast(_Target, _Direction, out hit, _Distance, MaskCamera))
		{
		 	// Stops CloserRadius short of the hit. A hit closer than 0.2 gives a negative result.
		 	return  hit.distance - CloserRadius ;
		}
		return _Distance;
	}
	// ajustement du fild of view, (comme le zoom chez les photographes) en regio diminution de l'angle de vu par rapport aux objets observées
	// en degrée dans l'angle de vu par défaut est de 60°
	public void AdjusteFildOfView(float _FieldOfView)
	{
		Camera.mainCamera.fieldOfView = _FieldOfView;
	}
	// Ajustement de la rotation de la camera autour du personage en moe Mario Kart
	void AdjusteCameraRotation()
	{
		if(ActiveMouseForRotate)
		{
			AngleRotateOnPlayer = AngleRotateOnPlayer + Input.GetAxis("Mouse X") * MouseSpeedRotation * -1 * Time.deltaTime;
		}
		
		Quaternion _Rotation2 = Quaternion.Euler( 0, 0, 0);
		
	   
		// Measured at camera height so that only the x/z separation counts.
		Vector3 playerAtCameraHeight = new Vector3(PlayerTarget.transform.position.x, transform.position.y, PlayerTarget.transform.position.z);
		float horizontalDistance = Vector3.Distance(transform.position, playerAtCameraHeight); 
		
		
		
	   	 
		// The head is taken 4 units above the pivot. The same offset is used by the sign test
		// below.
		Vector3 playerHead = new Vector3 ( PlayerTarget.transform.position.x,
			                        PlayerTarget.transform.position.y +4,
			                        PlayerTarget.transform.position.z);
		
		float distanceToHead = Vector3.Distance(transform.position,playerHead);
		
		
		Vector3 greenLineStart = transform.position;
		Vector3 greenLineEnd = new Vector3 ( PlayerTarget.transform.position.x,
			                        PlayerTarget.transform.position.y +4,
			                        PlayerTarget.transform.position.z);
		
		Debug.DrawLine(greenLineStart,greenLineEnd,Color.green);
		
		
		Vector3 magentaLineStart = transform.position;
	   	 
		Vector3 magentaLineEnd = new Vector3(PlayerTarget.transform.position.x, transform.position.y, PlayerTarget.transform.position.z);
		Debug.DrawLine(magentaLineStart,magentaLineEnd,Color.magenta);
		
		
		
		
		// A camera straight above the player gives zero here. Clamping keeps the ratio defined,
		// and the pitch comes out near 90.
		if(horizontalDistance < float.Epsilon && horizontalDistance > -float.Epsilon)
		horizontalDistance = float.Epsilon ;
		
		// Angle between the line to the head and the horizontal. For example, horizontal 4 and
		// distance 5 give acos(0.8) ≈ 36.87°.
		float pitch = Mathf.Acos(horizontalDistance/distanceToHead); 
		pitch = pitch * 180/Mathf.PI;
		// The ratio lies in 0..1, so Acos only gives 0..90. Below head height the sign is flipped
		// to look up.
		if(transform.position.y < (PlayerTarget.transform.position.y + 4)) // si la hauteur de la caméra est plus petite que la hauteur du perso, on inverse le calcul pour la rotation de la camera en Y
		{
			pitch = pitch * -1 ;
		}
		 
		if(CameraType == 1)
		{
			// Yaw uses the same negation as Player_Controller, so camera and player face alike.
			_Rotation2 =  Quaternion.Euler( pitch, AngleRotateOnPlayer*-1 ,0);
		}
		else if(CameraType == 2)
		{
			_Rotation2 = RotCamera_QTE;
		}
		else if(CameraType == 3) // si le jeu lance la c'est la voie plus a la 1 personne du jeu
		{ 
			// Mouse Y drives pitch (x) and Mouse X drives yaw (y). Pitch is clamped to [-90,90] so
			// the view cannot turn over.
			DirectFirstPersonne.x += Input.GetAxis("Mouse Y") * MouseSpeedRotation * -1 * Time.deltaTime;// rotation en Y
			DirectFirstPersonne.y -= Input.GetAxis("Mouse X") * MouseSpeedRotation * -1 * Time.deltaTime;// rotation en X

			if(DirectFirstPersonne.x < -90) // si on désriaient aller plus bas que 90°
			{
				DirectFirstPersonne.x = -90;
			}
			if(DirectFirstPersonne.x > 90) // si on désriaient aller plus haut que 90°
			{
				DirectFirstPersonne.x = 90;
			}
			_Rotation2 = Quaternion.Euler(DirectFirstPersonne);
		}
		
		if (LerpOnCamera) { // actie la camera en lerp de rotation, c["est a dire que en va pas d'un angle a un autre mais que l'on adoucie l'effet si l'angle et brusque
		// Slerp clamps t to 1. With Smooth 20 at 60 fps, about a third of the remaining angle
		// closes each frame.
		transform.rotation = Quaternion.Slerp(transform.rotation, _Rotation2, Time.deltaTime * Smooth);
		} else {
		transform.rotation = _Rotation2;
		}
		
	}
void Update () {
	
		// Without a PlayerTarget the camera stays put and the message is logged every frame.
		if(PlayerTarget)
		{
	
		// Position comes first so that the pitch is computed from this frame's position.
		AdjusteCameraPosition ();
		AdjusteCameraRotation ();
		}
		else
		{
		Debug.Log("Merci d'ajouter le player, dans le Player_Camera.");
		}
	}
}
