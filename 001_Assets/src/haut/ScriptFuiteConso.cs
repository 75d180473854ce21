/*
 * Per-frame flee and attack switching based on the Player-tagged object's
 * ScriptEnregistrement.enLecture and its distance. When enLecture is 1 within 150 units, it stops
 * ScriptAttaqueConso and CagePromenade and sends ComeToMe to a locked point away from the player
 * while Course plays. When enLecture is 0 within 100 units, it re-enables the attack. Beyond 200
 * units it hands control back to CagePromenade.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptFuiteConso : MonoBehaviour
{
    public GameObject katy = default(GameObject);
    public GameObject baby = default(GameObject);

    public void Start()
    {
        katy = GameObject.FindWithTag("Player");
        baby = GameObject.Find("BabyTRex");
    }

    public void Update()
    {
        // The flee point is the position minus twice the offset to the player. With self at x 0
        // and player at x 10, the target is x -20.
        if (((katy.GetComponent("ScriptEnregistrement") as dynamic).enLecture == 1 && (Vector3.Distance(transform.position, katy.transform.position) < 150)))
        {
            (GetComponent("ScriptAttaqueConso") as dynamic).enabled = false;
            (GetComponent("CagePromenade") as dynamic).enabled = false;
            (GetComponent("ComeToMe") as dynamic).target = transform.position - 2 * (katy.transform.position - transform.position);
            (GetComponent("ComeToMe") as dynamic).posVerrouillee = true;
            (GetComponent("ComeToMe") as dynamic).enabled = true;
            (GetComponent<Animation>() as dynamic).Play("Course");
        }
        if (((katy.GetComponent("ScriptEnregistrement") as dynamic).enLecture == 0 && (Vector3.Distance(transform.position, katy.transform.position) < 100) && ((GetComponent("ScriptAttaqueConso") as dynamic).enabled == false)))
        {
            (GetComponent("ScriptAttaqueConso") as dynamic).enabled = true;
        }
        // Between 100 and 200 units with enLecture 0, none of these blocks changes anything, so a
        // running flee keeps going until this one fires.
        if (Vector3.Distance(transform.position, katy.transform.position) > 200)
        {
            (GetComponent("ComeToMe") as dynamic).enabled = false;
            (GetComponent("CagePromenade") as dynamic).enabled = true;
        }
    }
}
