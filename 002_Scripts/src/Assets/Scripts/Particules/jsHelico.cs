using UnityEngine;

[System.Serializable]
public class jsHelico : MonoBehaviour
{
	public GameObject helico;
	public RaycastHit hit;
	public object myTimer;
	private float hauteur;
	
	public jsHelico() {
	}
	
	public void Start()
	{
		hauteur = 0.0f;
		particleEmitter.emit = true;
		myTimer = 0;
	}
	
	public int abs(object nb)
	{
		int result = 0;
		double value = System.Convert.ToDouble(nb);
		
		if(value < 0)
		{
			result = System.Convert.ToInt32(value * -1);
		} else
		{
			result = System.Convert.ToInt32(value);
		}
		
		return result;
	}

	public void Update()
	{
		if(Physics.Raycast(this.helico.transform.position,-Vector3.up,out hit)
		&& hit.collider.gameObject.name == "Terrain")
		{
			Quaternion quaternion = transform.rotation;
			quaternion.x = 0;
			this.transform.rotation = quaternion;
			
			quaternion = transform.rotation;
			quaternion.y = 0;
			this.transform.rotation = quaternion;
			
			quaternion = transform.rotation;
			quaternion.z = 0;
			this.transform.rotation = quaternion;

			this.transform.position = hit.point;
			
			hauteur = this.helico.transform.position.y - hit.point.y;
			
			this.particleEmitter.minSize = 0.1f;
			this.particleEmitter.maxSize = 1f/abs(hauteur)*500-5;
			if(particleEmitter.maxSize<0.1f)
				particleEmitter.maxSize = 0.2f;
			if(particleEmitter.maxSize>20)
				particleEmitter.maxSize = 20;
			
			
		}
	}
	
	public void Main() {}
}
