/*
 * Camera follow. In LateUpdate, after other scripts have moved the target, it eases its own yaw
 * and height toward the target's yaw and height, rebuilds its position behind the target, and aims
 * at the target. Does nothing while target is unset.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
    public Transform target = default(Transform);
    public float distance;
    public float height;
    public float heightDamping;
    public float rotationDamping;

    /// <summary>
    /// Defaults place the camera 10 units behind and 5 units above the target. The damping values
    /// scale the per-frame lerp factor, so higher values close the gap faster.
    /// </summary>
    public SmoothFollow()
    {
        distance = 10;
        height = 5;
        heightDamping = 2;
        rotationDamping = 3;
    }

    public void LateUpdate()
    {
        if (!((bool)target))
            return;
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        // With rotationDamping 3 at 60 fps the factor is 0.05, so each frame removes about 5% of
        // the remaining yaw gap. LerpAngle wraps at 360 and takes the shorter way round.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        // The horizontal position is not eased. It restarts from the target every frame and steps
        // back by distance along the eased yaw, so only yaw and height lag behind.
        transform.position = target.position;
        transform.position -= currentRotation * Vector3.forward * distance;
        float newHeight = currentHeight;
        Vector3 position = transform.position;
        position.y = newHeight;
        transform.position = position;
        transform.LookAt(target);
    }
}
