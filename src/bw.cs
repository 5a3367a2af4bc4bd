/*
 * Picks up and throws objects. While atck is positive and nothing is held, a short forward ray
 * looks for a DynamicObject. A found object is attached to handpos, made kinematic, has its
 * collider disabled, and atck is set to 2. When atck returns to 0, the object is released and
 * pushed forward.
 */
using System;
using UnityEngine;

[Serializable()]
public class bw : MonoBehaviour
{
    public RaycastHit hit;

    GameObject pickedUpObject;
    public float objectDist;
    public GameObject handpos;
    bool itemHeld;

    public bw()
    {
        // No script reads objectDist.
        this.objectDist = -0.1f;
    }

    public virtual void Update()
    {
        if (BtnAtk1.atck > 0 && !this.itemHeld)
        {
            Vector3 pos;
            // The ray starts 0.5 below the pivot and reaches 1 unit. The hit object must have a
            // Rigidbody, because the cast result is used without a check.
            if (UnityEngine.Physics.Raycast(new Vector3(this.transform.position.x, this.transform.position.y - 0.5f, this.transform.position.z), this.transform.forward, out hit, 1) && hit.collider.gameObject.tag == "DynamicObject" && !this.itemHeld)
            {
                this.itemHeld = true;
                this.pickedUpObject = hit.collider.gameObject;
                hit.collider.gameObject.transform.parent = this.handpos.transform;
                ((Rigidbody)hit.collider.GetComponent(typeof(Rigidbody))).isKinematic = true;
                // Parented to handpos, the object takes handpos's own localPosition as its offset
                // from handpos.
                pos = this.handpos.transform.localPosition;
                hit.collider.gameObject.transform.localPosition = pos;
                // With its collider off, the carried object cannot collide or trigger while held.
                hit.collider.enabled = false;
                // atck 2 stays positive, which blocks a new pickup, and it is not 1, so chests do
                // not open.
                BtnAtk1.atck = 2;
            }
        }
        // Release happens on the first frame atck is 0 again, for example after TabelaScr clears
        // it.
        if (BtnAtk1.atck == 0 && this.itemHeld)
        {
            this.pickedUpObject.collider.enabled = true;
            ((Rigidbody)this.pickedUpObject.collider.GetComponent(typeof(Rigidbody))).isKinematic = false;
            this.pickedUpObject.transform.parent = null;
            // The force is scaled by mass, so every object gets the same push. For one physics
            // step the acceleration is 500 forward, which is 10 units per second at a 0.02 s step.
            this.pickedUpObject.rigidbody.AddForce(this.transform.forward * 500 * this.pickedUpObject.rigidbody.mass);
            this.pickedUpObject = null;
            this.itemHeld = false;
        }
    }

    public virtual void Main()
    {
    }
}
