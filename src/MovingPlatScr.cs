/*
 * Moves a platform back and forth between its starting position and pointB. At a speed of 0.4,
 * each one-way trip takes 2.5 seconds, and pointB's position is read again every frame.
 */
using UnityEngine;

[System.Serializable]
public class MovingPlatScr : MonoBehaviour
{
    public Transform pointB;

    private Vector3 pointA;

    public float speed = 0.4f;

    private float startTime;

    public virtual void Start()
    {
        pointA = transform.position;
        startTime = Time.time;
    }

    public virtual void Update()
    {
        float t = Mathf.PingPong(((Time.time - startTime) * speed), 1);
        transform.position = Vector3.Lerp(pointA, pointB.position, t);
    }

    public virtual void Main()
    {
    }
}
