/*
 * A pickup that spins and rises about two units, and vanishes after 20 seconds if not collected.
 * When the player touches it, it restores a second hit point with a hurt delay, spawns a particle
 * effect, folds its ItemID into GameInit.CharPower, adds 500 score and destroys itself.
 */
using System;
using UnityEngine;
[Serializable]
public class ItemPickScript : MonoBehaviour
{
    public int ItemID = 1;
    public UnityEngine.GameObject particle;
    private int maxy;
    public virtual void Start()
    {
        // The cast truncates, so a start height of 3.7 gives a limit of 5, only 1.3 units up.
        this.maxy = ((int)(this.transform.position.y + 2));
        UnityEngine.Object.Destroy(this.gameObject, 20);
    }
    public virtual void Update()
    {
        this.transform.Rotate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * 200, UnityEngine.Space.World);
        if (!(this.transform.position.y >= this.maxy)) {
            // Rises at one unit per second until it reaches that limit.
            this.transform.Translate(0, UnityEngine.Time.deltaTime, 0);
        }
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player") {
            if (GameInit.PlayerHealth == 1) {
                GameInit.PlayerHealth = 2;
                GameInit.hurtdelay = 20;
            }
            UnityEngine.Object.Instantiate(this.particle, this.transform.position, UnityEngine.Quaternion.identity);
            // ItemID 1 alone gives power 1, ItemID 2 alone gives 2, and picking up the other one
            // later gives 3; a repeat of the same item or any other ID leaves power as it is.
            if (ItemID == 1 && GameInit.CharPower == 0) {
                GameInit.CharPower = 1;
            }
            if (ItemID == 2 && GameInit.CharPower == 0) {
                GameInit.CharPower = 2;
            }
            if (ItemID == 1 && GameInit.CharPower == 2) {
                GameInit.CharPower = 3;
            }
            if (ItemID == 2 && GameInit.CharPower == 1) {
                GameInit.CharPower = 3;
            }
            SaveLoadScr.Score += 500;
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    public virtual void Main()
    {
    }
}
