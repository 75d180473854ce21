/*
 * Runs a timed camera sequence for a vine scene and then hands off to an end-of-demo script. Awake
 * caches five cameras and a tagged mesh and switches the cameras off. Start hides the scene
 * meshes, disables the player's bite-damage component and sets relative timings. The first Update
 * turns those timings into absolute times, shows the meshes and starts the local "Anim" clip.
 * While _Etat is 0 the camera stages run until Return is pressed; while it is 1 the component
 * waits for the closing animation to end, then re-enables damage and disables itself.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[global::System.Serializable]
public class TrexLandevikLiane : MonoBehaviour
{
    public Transform Cam_1;

    public Transform Cam_2;

    public Transform Cam_3;

    public Transform Cam_4;

    public Transform Cam_5;

    /// <summary>
    /// Stage flags are held as boxed values and compared through the Boo runtime; Awake sets each
    /// to false.
    /// </summary>
    public object Cam_1_Done;

    public object Cam_2_Done;

    public object Cam_3_Done;

    public object Cam_4_Done;

    public object Cam_5_Done;

    public bool _once;

    public bool _animfinie;

    /// <summary>
    /// These hold relative offsets in seconds until the first Update, which adds the current time
    /// once and so turns them into absolute deadlines.
    /// </summary>
    public object Time_Cam_1;

    public object Time_Cam_2;

    public object Time_Cam_3;

    public object Time_Cam_4;

    public object Time_Cam_5;

    /// <summary>
    /// Stays 0 while the camera stages run and becomes 1 once Return has started the closing
    /// animation.
    /// </summary>
    public int _Etat;

    public Transform LandevikInGameMesh;

    public Transform TrexInGameMesh;

    public Transform LunetteInGameMesh;

    public Transform FusilInGameMesh;

    public GameObject TrexMeshDem;

    public Transform LandevikMesh;

    public Transform TrexMesh;

    public Transform ContenerMesh;

    public object on;

    /// <summary>
    /// True from Start until the first Update has shifted the Time_Cam deadlines, so that shift
    /// happens only once.
    /// </summary>
    public object InitTime;

    public TrexLandevikLiane()
    {
    }

    public virtual void Awake()
    {
        // The cameras are cached before being switched off, because GameObject.Find does not
        // return inactive objects and later stages reach them only through these fields.
        this.Cam_1 = GameObject.Find("CameraLiane_1").transform;
        this.Cam_2 = GameObject.Find("CameraLiane_2").transform;
        this.Cam_3 = GameObject.Find("CameraLiane_3").transform;
        this.Cam_4 = GameObject.Find("CameraLiane_4").transform;
        this.Cam_5 = GameObject.Find("CameraLiane_5").transform;
        this.Cam_1_Done = false;
        this.Cam_2_Done = false;
        this.Cam_3_Done = false;
        this.Cam_4_Done = false;
        this.Cam_5_Done = false;
        this.Cam_1.gameObject.active = false;
        this.Cam_2.gameObject.active = false;
        this.Cam_3.gameObject.active = false;
        this.Cam_4.gameObject.active = false;
        this.Cam_5.gameObject.active = false;
        // TrexMeshDem is found while it is still active; Start hides it, and pressing Return shows
        // it again through this reference.
        this.TrexMeshDem = GameObject.FindWithTag("TrexDemo2");
    }

    public virtual void Start()
    {
        // Bite damage on the player stays off during the sequence; the _Etat 1 branch turns it
        // back on.
        RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_DegatCompsognathus"), "enabled", false);
        Vector3 positionTronc = GameObject.Find("TroncArene").transform.position;
        // Only the height of TroncArene changes, and x and z keep their scene values; position is
        // a struct copy, so it is edited in a local and assigned back.
        positionTronc.y = 72.85194f;
        GameObject.Find("TroncArene").transform.position = positionTronc;
        this.on = true;
        this._Etat = 0;
        this.LandevikMesh = GameObject.FindWithTag("LandevikMeshLiane").transform;
        this.TrexMesh = GameObject.FindWithTag("TrexMeshLiane").transform;
        this.ContenerMesh = GameObject.FindWithTag("ContenerMeshLiane").transform;
        this.TrexMeshDem.active = false;
        this.LandevikMesh.gameObject.active = false;
        this.TrexMesh.gameObject.active = false;
        this.ContenerMesh.gameObject.active = false;
        this.Time_Cam_1 = 7.67f;
        this.Time_Cam_2 = 15;
        this.Time_Cam_3 = 25f;
        this.Time_Cam_4 = 35;
        this.Time_Cam_5 = 47;
        this.InitTime = true;
        this._once = true;
        this._animfinie = false;
    }

    public virtual void Update()
    {
        if (RuntimeServices.ToBool(this.on))
        {
            if (RuntimeServices.ToBool(this.InitTime))
            {
                // Example: if this first frame runs at Time.time 100, the deadlines become 107.67,
                // 115, 125, 135 and 147.
                this.Time_Cam_1 = RuntimeServices.InvokeBinaryOperator("op_Addition", this.Time_Cam_1, Time.time);
                this.Time_Cam_2 = RuntimeServices.InvokeBinaryOperator("op_Addition", this.Time_Cam_2, Time.time);
                this.Time_Cam_3 = RuntimeServices.InvokeBinaryOperator("op_Addition", this.Time_Cam_3, Time.time);
                this.Time_Cam_4 = RuntimeServices.InvokeBinaryOperator("op_Addition", this.Time_Cam_4, Time.time);
                this.Time_Cam_5 = RuntimeServices.InvokeBinaryOperator("op_Addition", this.Time_Cam_5, Time.time);
                this.LandevikMesh.gameObject.active = true;
                this.TrexMesh.gameObject.active = true;
                this.ContenerMesh.gameObject.active = true;
                this.InitTime = false;
                UnityRuntimeServices.Invoke(this.transform.GetComponent("Animation"), "Play", new System.Object[] {
                    "Anim"}, typeof(MonoBehaviour));
            }
            // Camera 1 is shown until Time_Cam_1, then camera 2 until Time_Cam_2, then the text
            // stage holds; with the example deadlines, camera 2 takes over at 107.67 and the text
            // appears at 115.
            if (this._Etat == 0)
            {
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", Time.time, this.Time_Cam_1)) && RuntimeServices.EqualityOperator(this.Cam_1_Done, false))
                {
                    this.Cam_1.gameObject.active = true;
                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Time.time, this.Time_Cam_1)))
                    {
                        this.Cam_1_Done = true;
                    }
                }
                else
                {
                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", Time.time, this.Time_Cam_2)) && RuntimeServices.EqualityOperator(this.Cam_2_Done, false))
                    {
                        this.Cam_1.gameObject.active = false;
                        this.Cam_2.gameObject.active = true;
                        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Time.time, this.Time_Cam_2)))
                        {
                            this.Cam_2_Done = true;
                        }
                    }
                    else
                    {
                        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", Time.time, this.Time_Cam_3)) && RuntimeServices.EqualityOperator(this.Cam_3_Done, false))
                        {
                            // Pushing the deadline one second past now on every frame keeps this
                            // stage current until Return is pressed, whatever value Time_Cam_3
                            // held before.
                            this.Time_Cam_3 = Time.time + 1;
                            if (this._once)
                            {
                                InGame.ShowText("Text_5");
                                this._once = false;
                            }
                            // _once is already false once the text is shown, so Return is accepted
                            // from that same frame on.
                            if (Input.GetKeyDown(KeyCode.Return) && !this._once)
                            {
                                InGame.CleanText();
                                this.Cam_2.gameObject.active = false;
                                UnityRuntimeServices.Invoke(GameObject.Find("Anim_liane").GetComponent("Animation"), "Stop", new System.Object[] {
                                }, typeof(MonoBehaviour));
                                // Hands the view to CameraAnimFin, starts the closing clip on
                                // anime_liane and shows the Trex demo mesh before moving to state
                                // 1.
                                InGame.ActiveCam("CameraAnimFin");
                                UnityRuntimeServices.Invoke(GameObject.Find("anime_liane").GetComponent("Animation"), "Play", new System.Object[] {
                                    "Anim"}, typeof(MonoBehaviour));
                                this.TrexMeshDem.active = true;
                                this._Etat = 1;
                            }
                        }
                    }
                }
            }
            // This is polled every frame; the hand-off happens on the first frame where
            // anime_liane no longer reports "Anim" as playing.
            if (this._Etat == 1 && RuntimeServices.EqualityOperator(RuntimeServices.Invoke(GameObject.Find("anime_liane").GetComponent("Animation"), "IsPlaying", new System.Object[] {
                "Anim"}), false))
            {
                RuntimeServices.SetProperty(GameObject.Find("DemoDebutFin").GetComponent("DemoDebutFin"), "enabled", true);
                // Disabling this component stops later Update calls, so the reset below runs once;
                // the bite counter is cleared before damage is enabled again.
                this.enabled = false;
                GameObject.Find("Anim_liane").active = false;
                CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
                RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_DegatCompsognathus"), "enabled", true);
            }
        }
    }

    public virtual void Main()
    {
    }
}
