/*
 * A collectible star. Start places its child Shadow on the ground once, and Update spins the star
 * around world up at 150 degrees per second. When a Player-tagged collider enters its trigger, it
 * spawns particle, adds one to GameInit.STARS and 1000 to SaveLoadScr.Score, then destroys itself.
 */
using System;
using UnityEngine;

[Serializable()]
public class StarPickScr : MonoBehaviour
{
    public GameObject particle;
    GameObject dropshadow;

    public virtual void Start()
    {
        this.dropshadow = this.transform.Find("Shadow").gameObject;
        RaycastHit hit;
        hit = default(RaycastHit);
        // Done only once, because the star never moves. The ray reaches 100 units, and the shadow
        // sits 0.1 above the hit.
        if (UnityEngine.Physics.Raycast(this.transform.position, -Vector3.up, out hit, 100))
        {
            Vector3 pos;
            pos = this.dropshadow.transform.localPosition;
            pos.y = -hit.distance + 0.1f;
            this.dropshadow.transform.localPosition = pos;
        }
    }

    public virtual void Update()
    {
        this.transform.Rotate(Vector3.up * UnityEngine.Time.deltaTime * 150, Space.World);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Only colliders tagged Player collect the star. Everything happens in one call, so the
        // star cannot be counted twice.
        if (other.tag == "Player")
        {
            UnityEngine.Object.Instantiate(this.particle, this.transform.position, Quaternion.identity);
            GameInit.STARS++;
            SaveLoadScr.Score += 1000;
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
