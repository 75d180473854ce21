/*
 * Hides the CB_Glyphe child 10000 units below the nest at start. Once CB_NidRepere is set, it
 * enables CB_Halo on rendered children and raises the glyph 2 units above the nest. It then
 * removes this component, so this runs only once.
 */
using UnityEngine;

[System.Serializable]
public class CB_Nid : MonoBehaviour {
	public bool CB_NidRepere = false;
	public GameObject CB_Glyphe = null;
	// Use this for initialization
	public void Start() {
		foreach(Transform t in transform) {
			if(t.gameObject == CB_Glyphe) {
				t.transform.position = new Vector3(transform.position.x, transform.position.y - 10000, transform.position.z);
			}
		}
	}
	// Update is called once per frame
	public void Update() {
		if(CB_NidRepere) {
			foreach(Transform t in transform) {
				if(t.renderer && t.GetComponent("CB_Halo")) {
					(t.GetComponent("CB_Halo") as Behaviour).enabled = true;
				}
				if(t.gameObject == CB_Glyphe) {
					t.transform.position = new Vector3(transform.position.x, transform.position.y + 2, transform.position.z);
				}
			}
			Destroy(GetComponent("CB_Nid"));
		}
	}
}
