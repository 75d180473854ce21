/*
 * On its first Update, activates each direct child, re-runs that child's helicosp Start and places
 * the child at the player's position. On the next Update, it deactivates HelicoSplines together
 * with all its children and disables itself.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[global::System.Serializable]
public class helico : MonoBehaviour
{
    public Transform target;

    public bool on;

    public helico()
    {
        this.on = true;
    }

    public virtual void Start()
    {
        this.target = GameObject.FindWithTag("Player").transform;
        this.on = true;
    }

    public virtual void Update()
    {
        if (this.on)
        {
            Transform child = null;
            System.Collections.IEnumerator children = UnityRuntimeServices.GetEnumerator(this.transform);
            while (children.MoveNext())
            {
                child = (Transform)RuntimeServices.Coerce(children.Current, typeof(Transform));
                child.gameObject.active = true;
                UnityRuntimeServices.Update(children, child);
                // Start runs before the move, so the child's posOrigine becomes the player's
                // position and its landing state is reset.
                UnityRuntimeServices.Invoke(child.GetComponent("helicosp"), "Start", new System.Object[] {
                }, typeof(MonoBehaviour));
                UnityRuntimeServices.Update(children, child);
                child.position = this.target.position;
                UnityRuntimeServices.Update(children, child);
            }
            this.on = false;
        }
        else
        {
            GameObject.Find("HelicoSplines").SetActiveRecursively(false);
            this.enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
