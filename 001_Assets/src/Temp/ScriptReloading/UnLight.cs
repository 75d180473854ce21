/*
 * Deactivates its own GameObject on the first Update, after which Update no longer runs.
 */
using UnityEngine;
using UnityScript.Lang;

[global::System.Serializable]
public class UnLight : MonoBehaviour
{
    public UnLight()
    {
    }

    public virtual void Update()
    {
        this.gameObject.active = false;
    }

    public virtual void Main()
    {
    }
}
