/*
 * While N is held, moves this object on every frame to the position of the object named Respawn.
 */
using UnityEngine;
using UnityScript.Lang;

[global::System.Serializable]
public class debug : MonoBehaviour
{
    public debug()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKey(KeyCode.N))
        {
            this.transform.position = GameObject.Find("Respawn").transform.position;
        }
    }

    public virtual void Main()
    {
    }
}
