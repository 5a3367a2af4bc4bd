/*
 * Rolls a rock: each frame the child rollrock spins at 180 degrees per second and the object moves
 * along its local -z at 8 units per second. A child named Shadow is set onto the ground below. The
 * object destroys itself once it falls below y = -20.
 */
using System;
using UnityEngine;

[Serializable()]
public class RollingRockScr : MonoBehaviour
{
    GameObject dropshadow;
    GameObject objrock;

    public virtual void Start()
    {
        // Both children must exist under these names, or Find returns null and .gameObject throws.
        this.dropshadow = this.transform.Find("Shadow").gameObject;
        this.objrock = this.transform.Find("rollrock").gameObject;
    }

    public virtual void Update()
    {
        RaycastHit hit;
        hit = default(RaycastHit);
        Vector3 pos;
        this.objrock.transform.Rotate(new Vector3(-180 * UnityEngine.Time.deltaTime, 0, 0));
        this.transform.Translate(0, 0, -8 * UnityEngine.Time.deltaTime);
        if (!(this.transform.position.y >= -20))
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
        // A downward ray of length 20 places the shadow 0.1 above the hit point. If nothing is
        // hit, the shadow keeps its last height.
        if (UnityEngine.Physics.Raycast(this.transform.position, -Vector3.up, out hit, 20))
        {
            pos = this.dropshadow.transform.localPosition;
            pos.y = -hit.distance + 0.1f;
            this.dropshadow.transform.localPosition = pos;
        }
    }

    public virtual void Main()
    {
    }
}
