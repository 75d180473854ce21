/*
 * Cage-drop sequence gated by myTimer and by phaseDeJeu on the Player-tagged object's
 * ScriptEnregistrement. Every player entry into the trigger clears the helicopter's atterrissage
 * flag, and the first entry also starts myTimer. While myTimer is non-zero, reaching compteurPtero
 * 5 in phase 1 switches the game to phase 2: it retargets the minimap and exploration text, moves
 * BabyTRex, disables ScriptMonteeHelico and shows CameraPoseCage. In phase 2 the helicopter
 * container and the player ride PoseCagePath until the container drops below y 88, which stops the
 * sequence and drops the player at ObjectifPiege.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptPoseCage : MonoBehaviour
{
    public GameObject baby = default(GameObject);
    public GameObject katy = default(GameObject);
    public GameObject container = default(GameObject);
    public GameObject helico = default(GameObject);
    public GameObject triggerMonteeHelico = default(GameObject);
    public float myTimer;
    public float myTimer2;
    public float timerInGame;
    /// <summary>
    /// compteurPtero is reset in Start and never raised in this class. The phase-2 switch needs it
    /// at 5 or more.
    /// </summary>
    public int compteurPtero;
    public Transform posContainer = default(Transform);
    public GameObject CameraPoseCage = default(GameObject);
    private GameObject helicoContainer = default(GameObject);
    public Transform spline = default(Transform);
    public Transform mesh_kati = default(Transform);
    public Transform mesh_Lunette = default(Transform);
    public Transform mesh_fusil = default(Transform);

    public void Start()
    {
        mesh_kati = GameObject.FindWithTag("KatiMesh").transform;
        mesh_Lunette = GameObject.FindWithTag("LunetteMesh").transform;
        mesh_fusil = GameObject.FindWithTag("fusilMesh").transform;
        helicoContainer = GameObject.Find("PrefabHelicoContainer");
        posContainer = GameObject.Find("containerPos").transform;
        compteurPtero = 0;
        myTimer = 0;
        myTimer2 = 0;
        baby = GameObject.Find("BabyTRex");
        helico = GameObject.Find("helico");
        container = GameObject.Find("Conteneur seul");
        katy = GameObject.FindWithTag("Player");
        triggerMonteeHelico = GameObject.Find("TriggerMonteeHelico");
    }

    public void Update()
    {
        // myTimer acts as an on/off switch here: any non-zero value lets the sequence run, and its
        // value is not compared with Time.time. The y < 88 branch sets it back to 0.
        if (myTimer != 0)
        {
            // This block sets phaseDeJeu to 2, so it can run only while the phase is still 1.
            if (compteurPtero >= 5 && ((katy.GetComponent("ScriptEnregistrement") as dynamic).phaseDeJeu == 1))
            {
                GameObject objectif = GameObject.Find("Objectif");
                (objectif.transform.GetComponent("MiniMap") as dynamic).cible = GameObject.Find("Objectif_3");
                baby.transform.position = GameObject.Find("DummyCentrePhase2").transform.position;
                (GameObject.Find("TriggerExploration").GetComponent("ActiverTexteEvent") as dynamic).Objectif = "BabyTRex";
                (triggerMonteeHelico.GetComponent("ScriptMonteeHelico") as dynamic).enabled = false;
                (katy.GetComponent("ScriptEnregistrement") as dynamic).phaseDeJeu = 2;
                CameraPoseCage.active = true;
                // The field is accessed through the type, so it is static and shared by every
                // instance.
                CB_ModeVision.booleenTRex = false;
                myTimer = Time.time + 5;
                myTimer2 = Time.time + 2;
            }
            // This check comes after the switch above, so the ride starts in the same frame that
            // phase 2 is set.
            if ((katy.GetComponent("ScriptEnregistrement") as dynamic).phaseDeJeu == 2)
            {
                spline = GameObject.Find("PoseCagePath").transform;
                Vector3 helicoPosition = helicoContainer.transform.position;
                helicoPosition.y = spline.position.y;
                helicoContainer.transform.position = helicoPosition;
                helicoPosition = helicoContainer.transform.position;
                helicoPosition.x = spline.position.x;
                helicoContainer.transform.position = helicoPosition;
                helicoPosition = helicoContainer.transform.position;
                helicoPosition.z = spline.position.z;
                helicoContainer.transform.position = helicoPosition;
                Vector3 katyPosition = katy.transform.position;
                katyPosition.y = spline.position.y + 7;
                katy.transform.position = katyPosition;
                katyPosition = katy.transform.position;
                katyPosition.x = spline.position.x;
                katy.transform.position = katyPosition;
                katyPosition = katy.transform.position;
                katyPosition.z = spline.position.z;
                katy.transform.position = katyPosition;
                (GameObject.Find("PoseCagePath").GetComponent("SplineInterpolator") as dynamic).enabled = true;
                (GameObject.Find("PoseCagePath").GetComponent("SplineController") as dynamic).enabled = true;
                // Below y 88 the sequence ends. myTimer 0 stops further frames, the three meshes
                // are shown again, CameraPoseCage is hidden, and the player is placed 10 units
                // above ObjectifPiege. phaseDeJeu stays 2, so a later non-zero myTimer would
                // restart the ride.
                if (helicoContainer.transform.position.y < 88)
                {
                    myTimer = 0;
                    mesh_kati.active = true;
                    mesh_Lunette.active = true;
                    mesh_fusil.active = true;
                    CameraPoseCage.active = false;
                    katyPosition = katy.transform.position;
                    katyPosition.y = GameObject.Find("ObjectifPiege").transform.position.y + 10;
                    katy.transform.position = katyPosition;
                    katyPosition = katy.transform.position;
                    katyPosition.x = GameObject.Find("ObjectifPiege").transform.position.x;
                    katy.transform.position = katyPosition;
                    katyPosition = katy.transform.position;
                    katyPosition.z = GameObject.Find("ObjectifPiege").transform.position.z;
                    katy.transform.position = katyPosition;
                }
            }
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            (helico.GetComponent("helicosp") as dynamic).atterrissage = false;
            // Re-entering while myTimer is non-zero does not restart it, but atterrissage is
            // cleared on every player entry.
            if (myTimer == 0)
            {
                CameraPoseCage.active = false;
                myTimer = Time.time + 2;
            }
        }
    }
}
