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
        if (Time.time > Timer && !onceAlex)
            onceAlex = true;
        if (decollage)
        {
            spline = GameObject.Find("DecollagePath").transform;
            float helicoY = spline.position.y;
            Vector3 helicoPosition = helicoContainer.transform.position;
            helicoPosition.y = helicoY;
            helicoContainer.transform.position = helicoPosition;
            float helicoX = spline.position.x;
            helicoPosition = helicoContainer.transform.position;
            helicoPosition.x = helicoX;
            helicoContainer.transform.position = helicoPosition;
            float helicoZ = spline.position.z;
            helicoPosition = helicoContainer.transform.position;
            helicoPosition.z = helicoZ;
            helicoContainer.transform.position = helicoPosition;
            float katyY = spline.position.y + 7;
            Vector3 katyPosition = katy.transform.position;
            katyPosition.y = katyY;
            katy.transform.position = katyPosition;
            float katyX = spline.position.x;
            katyPosition = katy.transform.position;
            katyPosition.x = katyX;
            katy.transform.position = katyPosition;
            float katyZ = spline.position.z;
            katyPosition = katy.transform.position;
            katyPosition.z = katyZ;
            katy.transform.position = katyPosition;
            (GameObject.Find("DecollagePath").GetComponent("SplineInterpolator") as dynamic).enabled = true;
            (GameObject.Find("DecollagePath").GetComponent("SplineController") as dynamic).enabled = true;
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (((other.tag == "Player") && firstTime && (katy.GetComponent("ScriptContactHelico") as dynamic).isContacted == true))
        {
            Timer = Time.time + 5;
            firstTime = false;
            CameraMonteeContainer.active = true;
            (katy.GetComponent("CB_Tir") as dynamic).booleenMunitionTRex = false;
        }
    }
}
