/*
 * A falling spike trap: when the player enters its trigger it shakes for one second, then drops at
 * 20 units per second with its Cubet child's collider on, and after falling 7 units plays a sound
 * and turns off both colliders. At start a downward raycast places the Shadow child on the surface
 * below, and the shadow is then detached so it stays put while the spike falls.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class IcespikeScr : MonoBehaviour
{
    /// <summary>
    /// 0 idle, 1 shaking, 2 falling, 3 landed; nothing sets it back to 0, so the trap fires once.
    /// </summary>
    private int doaction;
    private float posA;
    private float posB;
    private UnityEngine.GameObject dropshadow;
    private UnityEngine.GameObject trapcol;
    private UnityEngine.Vector3 startpos;
    public virtual void Start()
    {
        this.posA = this.transform.position.x + 0.4f;
        this.posB = this.transform.position.y - 7;
        this.startpos = this.transform.position;
        this.trapcol = this.transform.Find("Cubet").gameObject;
        // The Cubet collider stays off until the fall begins.
        this.trapcol.collider.enabled = false;
        this.dropshadow = this.transform.Find("Shadow").gameObject;
        UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();
        if (UnityEngine.Physics.Raycast(this.transform.position, -UnityEngine.Vector3.up, out hit, 100)) {
            // A hit 5 units below gives local y -4.9, just above the hit point.
            float distance = -hit.distance + 0.1f;
            UnityEngine.Vector3 localPosition = this.dropshadow.transform.localPosition;
            localPosition.y = distance;
            this.dropshadow.transform.localPosition = localPosition;
        }
        // Detached after placing, so the shadow does not drop with the spike.
        this.dropshadow.transform.parent = null;
    }
    public virtual IEnumerator StartFall()
    {
        yield return new WaitForSeconds(1);
        this.doaction = 2;
        this.trapcol.collider.enabled = true;
    }
    public virtual void Update()
    {
        if (this.doaction == 1) {
            // Jitters within a 0.2 radius of the start position each frame.
            this.transform.localPosition = this.startpos + (UnityEngine.Random.insideUnitSphere * 0.2f);
        }
        if (this.doaction == 2) {
            this.transform.Translate(UnityEngine.Vector3.down * UnityEngine.Time.deltaTime * 20);
        }
        // Checked after the move, so the fall ends on the frame it passes 7 units below start;
        // state 3 stops both the movement and a repeat of this block.
        if (this.transform.position.y < this.posB && this.doaction == 2) {
            this.doaction = 3;
            this.audio.Play();
            this.collider.enabled = false;
            this.trapcol.collider.enabled = false;
        }
    }
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player" && this.doaction == 0) {
            this.doaction = 1;
            StartCoroutine(this.StartFall());
        }
    }
    public virtual void Main()
    {
    }
}
