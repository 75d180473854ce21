/*
 * On the first player entry, it points the minimap at Objectif_2, activates camHelico and stamps
 * its ScriptCameraExploration.myTime with the current time. It then moves this trigger to 1000,
 * 1000, 1000 so it is not entered again. From ten seconds after that entry, Update writes
 * phaseDeJeu 1 on the player.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptTriggerExploration : MonoBehaviour
{
    public GameObject camHelico = default(GameObject);
    public bool firstTime;
    private GameObject katy = default(GameObject);
    public float Timer;
    public float coTimer;

    public void Start()
    {
        Timer = 0;
        coTimer = 0;
        firstTime = true;
        katy = GameObject.FindWithTag("Player");
    }

    public void Update()
    {
        if (Input.GetKey(KeyCode.Return))
            (GetComponent("SetTexteEvent") as dynamic).enabled = false;
        // This keeps writing 1 on every frame while enabled, so a different phase set by another
        // script is replaced on this component's next Update.
        if (Time.time > coTimer && !firstTime)
            (katy.GetComponent("ScriptEnregistrement") as dynamic).phaseDeJeu = 1;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (((other.tag == "Player") && firstTime))
        {
            coTimer = Time.time + 10;
            GameObject objectif = GameObject.Find("Objectif");
            (objectif.transform.GetComponent("MiniMap") as dynamic).cible = GameObject.Find("Objectif_2");
            Timer = Time.time + 7;
            camHelico.active = true;
            (camHelico.GetComponent("ScriptCameraExploration") as dynamic).myTime = Time.time;
            firstTime = false;
            transform.position = new Vector3(1000, 1000, 1000);
        }
    }
}
