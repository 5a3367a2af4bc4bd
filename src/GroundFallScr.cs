/*
 * A platform that shakes when the player touches it, drops after one second, and returns to its
 * start six seconds after sinking 40 units below its starting height.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class GroundFallScr : MonoBehaviour
{
    /// <summary>
    /// 0 waits for the player, 1 shakes, 2 falls, 3 waits to reset; the trigger only starts a cycle
    /// from 0.
    /// </summary>
    private int doaction;
    private float posA;
    private float posB;
    private UnityEngine.Vector3 startpos;
    public virtual void Start()
    {
        this.posA = this.transform.position.x + 0.4f;
        this.posB = this.transform.position.y - 40;
        this.startpos = this.transform.position;
    }
    public virtual IEnumerator StartFall()
    {
        yield return new WaitForSeconds(1);
        this.doaction = 2;
    }
    public virtual void Update()
    {
        if (this.doaction == 1) {
            UnityEngine.Vector3 localPosition = this.transform.localPosition;
            // A fresh offset from the start x each frame, between -0.2 and 0.4, so the shake never
            // accumulates.
            localPosition.x = this.startpos.x + UnityEngine.Random.Range(-0.2f, 0.4f);
            this.transform.localPosition = localPosition;
        }
        if (this.doaction == 2) {
            // At 20 units per second the 40-unit drop takes about 2 seconds.
            this.transform.Translate(UnityEngine.Vector3.down * UnityEngine.Time.deltaTime * 20);
        }
        if (this.transform.position.y < this.posB && this.doaction == 2) {
            // Moving to 3 first stops the fall and keeps this branch from starting goback again
            // every frame.
            this.doaction = 3;
            StartCoroutine(this.goback());
        }
    }
    public virtual IEnumerator goback()
    {
        yield return new WaitForSeconds(6);
        this.transform.position = this.startpos;
        // Back to 0 so the next player contact can start another cycle.
        this.doaction = 0;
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
