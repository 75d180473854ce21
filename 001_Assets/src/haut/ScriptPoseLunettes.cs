/*
 * When p is pressed within 120 units of MamanTRex and this object's
 * ScriptEnregistrement.estEnregistre is 1, it disables that recording component. It then stops
 * MamanTRex's CagePromenade and enables its ComeToMe with nom set and the position unlocked.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptPoseLunettes : MonoBehaviour
{
    public GameObject baby = default(GameObject);
    public GameObject mamanTRex = default(GameObject);

    public void Start()
    {
        baby = GameObject.Find("BabyTRex");
        mamanTRex = GameObject.Find("MamanTRex");
    }

    public void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding p fires once.
        if (Input.GetKeyDown("p") && Vector3.Distance(mamanTRex.transform.position, transform.position) < 120 && ((GetComponent("ScriptEnregistrement") as dynamic).estEnregistre == 1))
        {
            (GetComponent("ScriptEnregistrement") as dynamic).enabled = false;
            (mamanTRex.GetComponent("CagePromenade") as dynamic).enabled = false;
            (mamanTRex.GetComponent("ComeToMe") as dynamic).nom = "Landevik";
            (mamanTRex.GetComponent("ComeToMe") as dynamic).enabled = true;
            (mamanTRex.GetComponent("ComeToMe") as dynamic).posVerrouillee = false;
        }
    }
}
