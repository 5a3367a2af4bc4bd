/*
 * A knight trap: on the player's first entry it waits 0.2 seconds, enables the axe collider and
 * swings the knight by lowering its x rotation from 358 to 270 degrees. Once there it plays a
 * sound, turns off its own and the axe's colliders, and destroys this component, leaving the
 * object in its final pose.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class KnightTrapScr : MonoBehaviour
{
    /// <summary>
    /// 0 idle, 1 waiting, 2 swinging, 3 cleanup, 4 finished; the trigger only acts from 0.
    /// </summary>
    private int doaction;
    private float posA;
    private float posB;
    private UnityEngine.GameObject trapcol;
    private UnityEngine.Vector3 startpos;
    public virtual void Start()
    {
        this.posA = this.transform.position.x + 0.4f;
        this.posB = this.transform.position.y - 7;
        this.startpos = this.transform.position;
        // The knaxe child carries the hit collider, which stays off until the swing starts.
        this.trapcol = this.transform.Find("knaxe").gameObject;
        this.trapcol.collider.enabled = false;
        UnityEngine.Quaternion localRotation = this.transform.localRotation;
        UnityEngine.Vector3 localEulerAngles = localRotation.eulerAngles;
        // Starting at 358 keeps the decreasing x in the 270 to 360 range the swing check expects.
        localEulerAngles.x = 358;
        localRotation.eulerAngles = localEulerAngles;
        this.transform.localRotation = localRotation;
    }
    public virtual IEnumerator StartFall()
    {
        yield return new WaitForSeconds(0.2f);
        this.doaction = 2;
        this.trapcol.collider.enabled = true;
    }
    public virtual void Update()
    {
        if (this.doaction == 2) {
            // Lowers x by 200 degrees per second, so the 88 degrees from 358 to 270 take about
            // 0.44 seconds, then snaps to exactly 270 within one step of it, before x passes 270
            // and reads back above it.
            if (!(this.transform.localRotation.eulerAngles.x <= 270 + (200 * UnityEngine.Time.deltaTime))) {
                UnityEngine.Quaternion localRotation = this.transform.localRotation;
                UnityEngine.Vector3 localEulerAngles = localRotation.eulerAngles;
                localEulerAngles.x -= 200 * UnityEngine.Time.deltaTime;
                localRotation.eulerAngles = localEulerAngles;
                this.transform.localRotation = localRotation;
            }
            else {
                // Snapping to exactly 270 makes the end pose the same at any frame rate.
                UnityEngine.Quaternion localRotation = this.transform.localRotation;
                UnityEngine.Vector3 localEulerAngles = localRotation.eulerAngles;
                localEulerAngles.x = 270;
                localRotation.eulerAngles = localEulerAngles;
                this.transform.localRotation = localRotation;
                this.doaction = 3;
            }
        }
        // Runs in the same Update as the snap, since it follows the swing block.
        if (this.doaction == 3) {
            this.doaction = 4;
            this.audio.Play();
            this.collider.enabled = false;
            this.trapcol.collider.enabled = false;
            // Removing only this component ends the script while the knight stays in its swung
            // pose.
            UnityEngine.Object.Destroy(this);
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
