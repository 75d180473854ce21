using UnityScript.Lang;

[global::System.Serializable]
public class debug : global::UnityEngine.MonoBehaviour
{
    public debug()
    {
    }

    public virtual void Update()
    {
        if (global::UnityEngine.Input.GetKey(global::UnityEngine.KeyCode.N))
        {
            ((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform).position = ((global::UnityEngine.Vector3)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("Respawn")).transform.position);
        }
    }

    public virtual void Main()
    {
    }
}
