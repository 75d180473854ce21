/*
 * Mirrors the claw state on a screen: each frame it reads GamePinceScript.bActiveBarils and
 * ActualStep and restyles four barrel icons and an arrow. For each entry, 1 gives the normal
 * material at alpha 1, 0 the same material at alpha 0, and any other value the matching
 * AbsBarilsMaterials entry. Entries are read in reverse: index 3 drives RedBaril, 2 YellowBaril, 1
 * GreenBaril and 0 BlueBaril.
 */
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
		
		// Starting materials only; Update replaces all four on its first frame.
		RedBaril.renderer.material = BarilsMaterials[0];
		YellowBaril.renderer.material = BarilsMaterials[1];
		GreenBaril.renderer.material = BarilsMaterials[2];
		BlueBaril.renderer.material = BarilsMaterials[3];
	}
	
	// Update is called once per frame
	void Update () {
		
		// bActiveBarils is allocated in GamePinceScript.Start, so this relies on that having run
		// first; only the alpha is replaced, with red, green and blue kept from the current
		// colour.
		if(GamePinceScript.bActiveBarils[3] == 1)
		{
			RedBaril.renderer.material = BarilsMaterials[3];
			RedBaril.renderer.sharedMaterial.color = new Color(RedBaril.renderer.sharedMaterial.color.r,RedBaril.renderer.sharedMaterial.color.g,RedBaril.renderer.sharedMaterial.color.b,1);
		}
		else if(GamePinceScript.bActiveBarils[3] == 0)
		{
			RedBaril.renderer.material = BarilsMaterials[3];
			RedBaril.renderer.sharedMaterial.color = new Color(RedBaril.renderer.sharedMaterial.color.r,RedBaril.renderer.sharedMaterial.color.g,RedBaril.renderer.sharedMaterial.color.b,0);	
		}
		else
		{
			RedBaril.renderer.material = AbsBarilsMaterials[3];	
		}
		
		if(GamePinceScript.bActiveBarils[2] == 1)
		{
			YellowBaril.renderer.material = BarilsMaterials[2];
			YellowBaril.renderer.sharedMaterial.color = new Color(YellowBaril.renderer.sharedMaterial.color.r,YellowBaril.renderer.sharedMaterial.color.g,YellowBaril.renderer.sharedMaterial.color.b,1);
		}
		else if(GamePinceScript.bActiveBarils[2] == 0)
		{
			YellowBaril.renderer.material = BarilsMaterials[2];
			YellowBaril.renderer.sharedMaterial.color = new Color(YellowBaril.renderer.sharedMaterial.color.r,YellowBaril.renderer.sharedMaterial.color.g,YellowBaril.renderer.sharedMaterial.color.b,0);	
		}
		else
		{
			YellowBaril.renderer.material = AbsBarilsMaterials[2];	
		}
		
		if(GamePinceScript.bActiveBarils[1] == 1)
		{
			GreenBaril.renderer.material = BarilsMaterials[1];
			GreenBaril.renderer.sharedMaterial.color = new Color(GreenBaril.renderer.sharedMaterial.color.r,GreenBaril.renderer.sharedMaterial.color.g,GreenBaril.renderer.sharedMaterial.color.b,1);
		}
		else if(GamePinceScript.bActiveBarils[1] == 0)
		{
			GreenBaril.renderer.material = BarilsMaterials[1];
			GreenBaril.renderer.sharedMaterial.color = new Color(GreenBaril.renderer.sharedMaterial.color.r,GreenBaril.renderer.sharedMaterial.color.g,GreenBaril.renderer.sharedMaterial.color.b,0);	
		}
		else
		{
			GreenBaril.renderer.material = AbsBarilsMaterials[1];	
		}
		
		if(GamePinceScript.bActiveBarils[0] == 1)
		{
			BlueBaril.renderer.material = BarilsMaterials[0];
			BlueBaril.renderer.sharedMaterial.color = new Color(BlueBaril.renderer.sharedMaterial.color.r,BlueBaril.renderer.sharedMaterial.color.g,BlueBaril.renderer.sharedMaterial.color.b,1);
		}
		else if(GamePinceScript.bActiveBarils[0] == 0)
		{
			BlueBaril.renderer.material = BarilsMaterials[0];
			BlueBaril.renderer.sharedMaterial.color = new Color(BlueBaril.renderer.sharedMaterial.color.r,BlueBaril.renderer.sharedMaterial.color.g,BlueBaril.renderer.sharedMaterial.color.b,0);	
		}
		else
		{
			BlueBaril.renderer.material = AbsBarilsMaterials[0];	
		}
		
		// The arrow follows the rail slot in reverse: ActualStep 0 shows ArrowMaterials[3] and
		// ActualStep 3 shows ArrowMaterials[0]; before the rail, at -1, the current arrow material
		// is only made transparent.
		if(GamePinceScript.ActualStep >= 0)
		{
			Arrow.renderer.material = ArrowMaterials[3-GamePinceScript.ActualStep];
			Arrow.renderer.sharedMaterial.color = new Color(Arrow.renderer.sharedMaterial.color.r,Arrow.renderer.sharedMaterial.color.g,Arrow.renderer.sharedMaterial.color.b,1);
		}
		else
		{
			Arrow.renderer.sharedMaterial.color = new Color(Arrow.renderer.sharedMaterial.color.r,Arrow.renderer.sharedMaterial.color.g,Arrow.renderer.sharedMaterial.color.b,0);
		}
		
	}
}
