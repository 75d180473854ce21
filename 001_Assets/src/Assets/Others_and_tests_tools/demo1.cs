/*
 * Plays the first demo cutscene and then hands control back to the player. Awake selects the main
 * camera. Start hides the HUD and switches off the player's control and bite damage. It places the
 * player and the helicopter and starts both spline controllers. Update keeps the demo camera on
 * its spline while the camera spline's interpolator runs. Once that interpolator reports it has
 * stopped, Update turns the camera, control, HUD and bite damage back on. It repeats this every
 * frame, since nothing stops the component.
 */
using UnityEngine;

[System.Serializable]
public class Demo1 : MonoBehaviour
{

    public int Etat;
    public GameObject IntroTarget;
    public object myTimer;

    public void Awake()
    {
        InGame.ActiveCam("Main Camera");
        this.Etat = 0;
        // Time.time is stored in an object field, so it is boxed and has to be cast back to float
        // before use.
        this.myTimer = Time.time;
    }

    public void Start()
    {
        InGame.LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = false;
        InGame.LandevikInGame.transform.position = new Vector3(1468, 288, 554);
        InGame.ActiveGO(InGame.HUD, false);
        InGame.HelicoInGame.transform.position = new Vector3(1459, 295, 636);
        InGame.HelicoInGame.transform.rotation = Quaternion.AngleAxis(180, new Vector3(0, 1, 0));
        InGame.ControlLandevikInGame(false);
        InGame.ActiveCam("Camera_Demo1");
        // The spline object is both the camera's look-at target and a path that is set moving, so
        // the camera follows one path while it watches the other.
        this.IntroTarget = GameObject.Find("Spline_Introduction");
        GameObject.Find("Spline_Introduction").GetComponent<SplineController>().enabled = true;
        GameObject.Find("Spline_CamDemo1").GetComponent<SplineController>().enabled = true;
    }

    public void Update()
    {
        if (GameObject.Find("Spline_CamDemo1").GetComponent<SplineInterpolator>().IsStopped == false)
        {
            GameObject.Find("Camera_Demo1").transform.position = GameObject.Find("Spline_CamDemo1").transform.position;
            GameObject.Find("Camera_Demo1").transform.LookAt(this.IntroTarget.transform);
        }
        else
        {
            // Etat only goes from 0 to 1 here, and Update never reads it.
            this.Etat = 1;
            InGame.ActiveCam("Main Camera");
            InGame.ControlLandevikInGame(true);
            InGame.ActiveGO(InGame.HUD, true);
            // The bite counter is reset just before the bite damage component is switched back on,
            // so bites from before the demo do not count.
            CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
            InGame.LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = true;
        }
    }
}
