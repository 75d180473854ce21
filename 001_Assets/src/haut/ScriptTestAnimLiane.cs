/*
 * Any collider entering the trigger plays animLiane on scene_contrex_test1 and enables the Camera
 * component on CameraONE. Nothing here ever reverses either change.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptTestAnimLiane : MonoBehaviour
{
    public ScriptTestAnimLiane()
    {
    }

    public void Update()
    {
    }

    public void OnTriggerEnter()
    {
        GameObject go = GameObject.Find("scene_contrex_test1");
        (go.GetComponent<Animation>() as dynamic).Play("animLiane");
        (GameObject.Find("CameraONE").GetComponent("Camera") as dynamic).enabled = true;
    }
}
