/*
 * Helicopter boarding trigger. On the first entry by the Player-tagged object while its
 * ScriptContactHelico.isContacted is true, it sets a five-second Timer, activates
 * CameraMonteeContainer and clears CB_Tir.booleenMunitionTRex. While decollage is true, every
 * frame it snaps PrefabHelicoContainer onto DecollagePath and the player 7 units above that point,
 * and enables the path's spline components. Holding Return disables SetTexteEvent.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptMonteeHelico : MonoBehaviour
{
    public bool firstTime;
    public bool decollage;
    public Transform spline = default(Transform);
    public float Timer;
    private GameObject katy = default(GameObject);
    private GameObject helico = default(GameObject);
    private GameObject helicoContainer = default(GameObject);
    public GameObject CameraMonteeContainer = default(GameObject);
    public Transform mesh_kati = default(Transform);
    public Transform mesh_Lunette = default(Transform);
    public Transform mesh_fusil = default(Transform);
    public bool onceAlex;

    public ScriptMonteeHelico()
    {
        onceAlex = false;
    }

    /// <summary>
    /// These lookups run in Awake, before any Start. GameObject.Find and FindWithTag return only
    /// active objects, so CameraMonteeContainer must be active when Awake runs or the field becomes
    /// null.
    /// </summary>
    public void Awake()
    {
        mesh_kati = GameObject.FindWithTag("KatiMesh").transform;
        mesh_Lunette = GameObject.FindWithTag("LunetteMesh").transform;
        mesh_fusil = GameObject.FindWithTag("fusilMesh").transform;
        CameraMonteeContainer = GameObject.Find("CameraMonteeContainer");
    }

    public void Start()
    {
        Timer = 0;
        firstTime = true;
        katy = GameObject.FindWithTag("Player");
        helicoContainer = GameObject.Find("PrefabHelicoContainer");
    }

    public void Update()
    {
        if (Input.GetKey(KeyCode.Return))
            (GetComponent("SetTexteEvent") as dynamic).enabled = false;
        // onceAlex only ever goes from false to true, on the first frame that Time.time exceeds
        // Timer.
        if (Time.time > Timer && !onceAlex)
            onceAlex = true;
        if (decollage)
        {
            // DecollagePath is found by name every frame, and its position is copied axis by axis.
            // The container gets it exactly; the player gets the same x and z with y raised by 7.
            // The spline components are re-enabled every frame this flag holds.
            spline = GameObject.Find("DecollagePath").transform;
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
            (GameObject.Find("DecollagePath").GetComponent("SplineInterpolator") as dynamic).enabled = true;
            (GameObject.Find("DecollagePath").GetComponent("SplineController") as dynamic).enabled = true;
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        // If isContacted is false when the player enters, firstTime stays true, so a later entry
        // can still trigger this block.
        if (((other.tag == "Player") && firstTime && (katy.GetComponent("ScriptContactHelico") as dynamic).isContacted == true))
        {
            Timer = Time.time + 5;
            firstTime = false;
            CameraMonteeContainer.active = true;
            (katy.GetComponent("CB_Tir") as dynamic).booleenMunitionTRex = false;
        }
    }
}
