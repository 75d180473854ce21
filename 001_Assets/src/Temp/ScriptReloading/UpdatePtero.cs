/*
 * Sends this object away from the player after the player's CB_Tir has targeted it. Update sets
 * Shooted when CB_Cible is this object, and the next Update uses that flag to configure and enable
 * ComeToMe.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[global::System.Serializable]
public class UpdatePtero : MonoBehaviour
{
    public bool Shooted;

    public GameObject katy;

    public UpdatePtero()
    {
    }

    public virtual void Start()
    {
        this.katy = GameObject.FindWithTag("Player");
    }

    public virtual void Update()
    {
        if (this.Shooted)
        {
            RuntimeServices.SetProperty(this.GetComponent("ComeToMe"), "nom", "Landevik");
            RuntimeServices.SetProperty(this.GetComponent("ComeToMe"), "enabled", true);
            // The target mirrors the player through this object at twice the distance: with this
            // object at (0,0,0) and the player at (1,0,0), the target is (-2,0,0).
            RuntimeServices.SetProperty(this.GetComponent("ComeToMe"), "target", this.transform.position - 2 * (this.katy.transform.position - this.transform.position));
            this.Shooted = false;
        }
        if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(GameObject.FindWithTag("Player").GetComponent("CB_Tir"), "CB_Cible"), this.gameObject) && !this.Shooted)
        {
            this.Shooted = true;
        }
    }

    public virtual void Main()
    {
    }
}
