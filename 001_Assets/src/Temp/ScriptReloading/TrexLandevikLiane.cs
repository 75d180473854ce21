using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[global::System.Serializable]
public class TrexLandevikLiane : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.Transform Cam_1;

    public global::UnityEngine.Transform Cam_2;

    public global::UnityEngine.Transform Cam_3;

    public global::UnityEngine.Transform Cam_4;

    public global::UnityEngine.Transform Cam_5;

    public object Cam_1_Done;

    public object Cam_2_Done;

    public object Cam_3_Done;

    public object Cam_4_Done;

    public object Cam_5_Done;

    public bool _once;

    public bool _animfinie;

    public object Time_Cam_1;

    public object Time_Cam_2;

    public object Time_Cam_3;

    public object Time_Cam_4;

    public object Time_Cam_5;

    public int _Etat;

    public global::UnityEngine.Transform LandevikInGameMesh;

    public global::UnityEngine.Transform TrexInGameMesh;

    public global::UnityEngine.Transform LunetteInGameMesh;

    public global::UnityEngine.Transform FusilInGameMesh;

    public global::UnityEngine.GameObject TrexMeshDem;

    public global::UnityEngine.Transform LandevikMesh;

    public global::UnityEngine.Transform TrexMesh;

    public global::UnityEngine.Transform ContenerMesh;

    public object on;

    public object InitTime;

    public TrexLandevikLiane()
    {
    }

    public virtual void Awake()
    {
        this.Cam_1 = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("CameraLiane_1")).transform);
        this.Cam_2 = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("CameraLiane_2")).transform);
        this.Cam_3 = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("CameraLiane_3")).transform);
        this.Cam_4 = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("CameraLiane_4")).transform);
        this.Cam_5 = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("CameraLiane_5")).transform);
        this.Cam_1_Done = ((object)false);
        this.Cam_2_Done = ((object)false);
        this.Cam_3_Done = ((object)false);
        this.Cam_4_Done = ((object)false);
        this.Cam_5_Done = ((object)false);
        ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.Cam_1)).gameObject.active = ((bool)((object)false));
        ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.Cam_2)).gameObject.active = ((bool)((object)false));
        ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.Cam_3)).gameObject.active = ((bool)((object)false));
        ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.Cam_4)).gameObject.active = ((bool)((object)false));
        ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.Cam_5)).gameObject.active = ((bool)((object)false));
        this.TrexMeshDem = global::UnityEngine.GameObject.FindWithTag("TrexDemo2");
    }

    public virtual void Start()
    {
        RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_DegatCompsognathus"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)false)));
        global::UnityEngine.Vector3 vector = ((global::UnityEngine.Vector3)global::UnityEngine.GameObject.Find("TroncArene").transform.position);
        vector.y = ((float)72.85194);
        global::UnityEngine.GameObject.Find("TroncArene").transform.position = vector;
        this.on = ((object)true);
        this._Etat = 0;
        this.LandevikMesh = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.FindWithTag("LandevikMeshLiane")).transform);
        this.TrexMesh = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.FindWithTag("TrexMeshLiane")).transform);
        this.ContenerMesh = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.FindWithTag("ContenerMeshLiane")).transform);
        this.TrexMeshDem.active = ((bool)((object)false));
        ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.LandevikMesh)).gameObject.active = ((bool)((object)false));
        ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.TrexMesh)).gameObject.active = ((bool)((object)false));
        ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.ContenerMesh)).gameObject.active = ((bool)((object)false));
        this.Time_Cam_1 = ((object)((float)7.670000076293945));
        this.Time_Cam_2 = ((object)((int)15));
        this.Time_Cam_3 = ((object)((float)25));
        this.Time_Cam_4 = ((object)((int)35));
        this.Time_Cam_5 = ((object)((int)47));
        this.InitTime = ((object)true);
        this._once = ((bool)true);
        this._animfinie = ((bool)false);
    }

    public virtual void Update()
    {
        bool onceExpected = ((bool)true);
        if (RuntimeServices.ToBool(this.on))
        {
            if (RuntimeServices.ToBool(this.InitTime))
            {
                this.Time_Cam_1 = RuntimeServices.InvokeBinaryOperator("op_Addition", this.Time_Cam_1, ((object)global::UnityEngine.Time.time));
                this.Time_Cam_2 = RuntimeServices.InvokeBinaryOperator("op_Addition", this.Time_Cam_2, ((object)global::UnityEngine.Time.time));
                this.Time_Cam_3 = RuntimeServices.InvokeBinaryOperator("op_Addition", this.Time_Cam_3, ((object)global::UnityEngine.Time.time));
                this.Time_Cam_4 = RuntimeServices.InvokeBinaryOperator("op_Addition", this.Time_Cam_4, ((object)global::UnityEngine.Time.time));
                this.Time_Cam_5 = RuntimeServices.InvokeBinaryOperator("op_Addition", this.Time_Cam_5, ((object)global::UnityEngine.Time.time));
                ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.LandevikMesh)).gameObject.active = ((bool)((object)true));
                ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.TrexMesh)).gameObject.active = ((bool)((object)true));
                ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.ContenerMesh)).gameObject.active = ((bool)((object)true));
                this.InitTime = ((object)false);
                UnityRuntimeServices.Invoke(((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform).GetComponent("Animation"), "" + ((object)"Play"), new System.Object[] {
                    ((object)"Anim")}, typeof(global::UnityEngine.MonoBehaviour));
            }
            if (this._Etat == 0)
            {
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", ((object)global::UnityEngine.Time.time), this.Time_Cam_1)) && RuntimeServices.EqualityOperator(this.Cam_1_Done, ((object)((bool)false))))
                {
                    ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.Cam_1)).gameObject.active = ((bool)((object)true));
                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", ((object)global::UnityEngine.Time.time), this.Time_Cam_1)))
                    {
                        this.Cam_1_Done = ((object)((bool)true));
                    }
                }
                else
                {
                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", ((object)global::UnityEngine.Time.time), this.Time_Cam_2)) && RuntimeServices.EqualityOperator(this.Cam_2_Done, ((object)((bool)false))))
                    {
                        ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.Cam_1)).gameObject.active = ((bool)((object)false));
                        ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.Cam_2)).gameObject.active = ((bool)((object)true));
                        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", ((object)global::UnityEngine.Time.time), this.Time_Cam_2)))
                        {
                            this.Cam_2_Done = ((object)((bool)true));
                        }
                    }
                    else
                    {
                        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", ((object)global::UnityEngine.Time.time), this.Time_Cam_3)) && RuntimeServices.EqualityOperator(this.Cam_3_Done, ((object)((bool)false))))
                        {
                            this.Time_Cam_3 = ((object)(global::UnityEngine.Time.time + 1));
                            if (this._once == onceExpected)
                            {
                                InGame.ShowText("" + ((object)"Text_5"));
                                this._once = ((bool)false);
                            }
                            if (global::UnityEngine.Input.GetKeyDown(global::UnityEngine.KeyCode.Return) && !this._once)
                            {
                                InGame.CleanText();
                                ((global::UnityEngine.Component)((global::UnityEngine.Transform)this.Cam_2)).gameObject.active = ((bool)((object)false));
                                UnityRuntimeServices.Invoke(((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("Anim_liane")).GetComponent("Animation"), "" + ((object)"Stop"), new System.Object[] {
                                }, typeof(global::UnityEngine.MonoBehaviour));
                                InGame.ActiveCam("" + ((object)"CameraAnimFin"));
                                UnityRuntimeServices.Invoke(((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("anime_liane")).GetComponent("Animation"), "" + ((object)"Play"), new System.Object[] {
                                    ((object)"Anim")}, typeof(global::UnityEngine.MonoBehaviour));
                                this.TrexMeshDem.active = ((bool)((object)true));
                                this._Etat = ((int)1);
                            }
                        }
                    }
                }
            }
            if (this._Etat == 1 && RuntimeServices.EqualityOperator(RuntimeServices.Invoke(((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("anime_liane")).GetComponent("Animation"), "" + ((object)"IsPlaying"), new System.Object[] {
                ((object)"Anim")}), ((object)false)))
            {
                RuntimeServices.SetProperty(((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("DemoDebutFin")).GetComponent("DemoDebutFin"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)true)));
                ((global::UnityEngine.Behaviour)this).enabled = ((bool)((object)false));
                ((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("Anim_liane")).active = ((bool)((object)false));
                CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
                RuntimeServices.SetProperty(InGame.LandevikInGame.GetComponent("CB_DegatCompsognathus"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)true)));
            }
        }
    }

    public virtual void Main()
    {
    }
}
