/*
 * Swings the object's rotation back and forth around a center fixed once in Start, driven each
 * frame by a sine of elapsed time.
 */
using System;
using UnityEngine;
[Serializable]
public class RotatePingPong : MonoBehaviour
{
    public bool MoveHorizontal;
    public bool Inverted;
    private UnityEngine.Vector3 desiredPos;
    private UnityEngine.Vector3 center;
    private UnityEngine.Vector3 direction;
    private float startTime;
    public RotatePingPong()
    {
    }
    public void Start()
    {
        startTime = UnityEngine.Time.time;
        // Inverted flips the target's sign; MoveHorizontal picks the z axis instead of x.
        if (Inverted)
            if (MoveHorizontal)
                desiredPos = new UnityEngine.Vector3(0, 0, -180);
            else
                desiredPos = new UnityEngine.Vector3(-180, 0, 0);
        else
        if (MoveHorizontal)
            desiredPos = new UnityEngine.Vector3(0, 0, 180);
        else
            desiredPos = new UnityEngine.Vector3(180, 0, 0);
        UnityEngine.Vector3 current = transform.rotation.eulerAngles;
        // Example: start angles (0,0,0), horizontal, not inverted gives center (0,0,360),
        // direction (0,0,1).
        center = current + ((desiredPos - current) * 2);
        direction = (desiredPos - current).normalized;
    }
    public void Update()
    {
        UnityEngine.Quaternion rotation = this.transform.rotation;
        // Repeats every pi seconds, swinging up to 45 degrees either side of center.
        rotation.eulerAngles = (center + (UnityEngine.Mathf.Sin((UnityEngine.Time.time - startTime) * 2) * direction * 45));
        this.transform.rotation = rotation;
    }
}
