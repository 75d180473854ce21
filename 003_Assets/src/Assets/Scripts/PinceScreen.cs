using UnityEngine;

public class PinceScreen : MonoBehaviour {
	
	public GameObject BlueBaril;
	public GameObject RedBaril;
	public GameObject YellowBaril;
	public GameObject GreenBaril;
	
	public GameObject Arrow;
	
	public Material[] BarilsMaterials;
	public Material[] AbsBarilsMaterials;
	
	public Material[] ArrowMaterials;
	
	// Use this for initialization
	void Start () {
		
		RedBaril.renderer.material = BarilsMaterials[0];
		YellowBaril.renderer.material = BarilsMaterials[1];
		GreenBaril.renderer.material = BarilsMaterials[2];
		BlueBaril.renderer.material = BarilsMaterials[3];
	}
	
	// Update is called once per frame
	void Update () {
		
		if(GamePinceScript.bActiveBarils[3] == 1)
		{
			RedBaril.renderer.material = BarilsMaterials[3];
			RedBaril.renderer.material.color = new Color(RedBaril.renderer.material.color.r,RedBaril.renderer.material.color.g,RedBaril.renderer.material.color.b,255);
		}
		else if(GamePinceScript.bActiveBarils[3] == 0)
		{
			RedBaril.renderer.material = BarilsMaterials[3];
			RedBaril.renderer.material.color = new Color(RedBaril.renderer.material.color.r,RedBaril.renderer.material.color.g,RedBaril.renderer.material.color.b,0);	
		}
		else
		{
			RedBaril.renderer.material = AbsBarilsMaterials[3];	
		}
		
		if(GamePinceScript.bActiveBarils[2] == 1)
		{
			YellowBaril.renderer.material = BarilsMaterials[2];
			YellowBaril.renderer.material.color = new Color(YellowBaril.renderer.material.color.r,YellowBaril.renderer.material.color.g,YellowBaril.renderer.material.color.b,255);
		}
		else if(GamePinceScript.bActiveBarils[2] == 0)
		{
			YellowBaril.renderer.material = BarilsMaterials[2];
			YellowBaril.renderer.material.color = new Color(YellowBaril.renderer.material.color.r,YellowBaril.renderer.material.color.g,YellowBaril.renderer.material.color.b,0);	
		}
		else
		{
			YellowBaril.renderer.material = AbsBarilsMaterials[2];	
		}
		
		if(GamePinceScript.bActiveBarils[1] == 1)
		{
			GreenBaril.renderer.material = BarilsMaterials[1];
			GreenBaril.renderer.material.color = new Color(GreenBaril.renderer.material.color.r,GreenBaril.renderer.material.color.g,GreenBaril.renderer.material.color.b,255);
		}
		else if(GamePinceScript.bActiveBarils[1] == 0)
		{
			GreenBaril.renderer.material = BarilsMaterials[1];
			GreenBaril.renderer.material.color = new Color(GreenBaril.renderer.material.color.r,GreenBaril.renderer.material.color.g,GreenBaril.renderer.material.color.b,0);	
		}
		else
		{
			GreenBaril.renderer.material = AbsBarilsMaterials[1];	
		}
		
		if(GamePinceScript.bActiveBarils[0] == 1)
		{
			BlueBaril.renderer.material = BarilsMaterials[0];
			BlueBaril.renderer.material.color = new Color(BlueBaril.renderer.material.color.r,BlueBaril.renderer.material.color.g,BlueBaril.renderer.material.color.b,255);
		}
		else if(GamePinceScript.bActiveBarils[0] == 0)
		{
			BlueBaril.renderer.material = BarilsMaterials[0];
			BlueBaril.renderer.material.color = new Color(BlueBaril.renderer.material.color.r,BlueBaril.renderer.material.color.g,BlueBaril.renderer.material.color.b,0);	
		}
		else
		{
			BlueBaril.renderer.material = AbsBarilsMaterials[0];	
		}
		
		if(GamePinceScript.ActualStep >= 0)
		{
			Arrow.renderer.material = ArrowMaterials[3-GamePinceScript.ActualStep];
			Arrow.renderer.material.color = new Color(Arrow.renderer.material.color.r,Arrow.renderer.material.color.g,Arrow.renderer.material.color.b,255);
		}
		else
		{
			Arrow.renderer.material.color = new Color(Arrow.renderer.material.color.r,Arrow.renderer.material.color.g,Arrow.renderer.material.color.b,0);
		}
		
	}
}
