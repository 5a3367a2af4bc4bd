/*
 * A treasure chest. While Player is inside its trigger, signobj is shown. When atck is exactly 1,
 * it spawns particle, the opened-chest prefab and ItemSpawn at its own position and rotation, then
 * destroys itself.
 */
using System;
using UnityEngine;

[Serializable()]
public class TreChestScript : MonoBehaviour
{
    public GameObject particle;

    public GameObject OpenTresurePref;

    public GameObject ItemSpawn;
    public GameObject signobj;

    public virtual void OnTriggerStay(Collider other)
    {
        // Only atck equal to 1 opens the chest. The value 2, which bw sets while carrying
        // something, does not open it.
        if (other.tag == "Player" && BtnAtk1.atck == 1)
        {
            UnityEngine.Object.Instantiate(this.particle, this.transform.position, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.OpenTresurePref, this.transform.position, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.ItemSpawn, this.transform.position, this.transform.rotation);
            // Destroyed after the three spawns, so the chest can open only once.
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
            signobj.renderer.enabled = true;
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
            signobj.renderer.enabled = false;
    }

    public virtual void Main()
    {
    }
}
