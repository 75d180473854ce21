/*
 * The first time the Player-tagged object enters this trigger, it sets
 * ScriptEnregistrement.phaseDeJeu on that object to 0. While Return is held, this object's
 * SetTexteEvent is disabled each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptTriggerEntreeZone : MonoBehaviour
{
    public bool firstTime;
    private GameObject katy = default(GameObject);
    public float Timer;

    public void Start()
    {
        Timer = 0;
        firstTime = true;
        katy = GameObject.FindWithTag("Player");
    }

    public void Update()
    {
        if (Input.GetKey(KeyCode.Return))
            (GetComponent("SetTexteEvent") as dynamic).enabled = false;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (((other.tag == "Player") && firstTime))
        {
            (katy.GetComponent("ScriptEnregistrement") as dynamic).phaseDeJeu = 0;
            firstTime = false;
        }
    }
}
