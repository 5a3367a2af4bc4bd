/*
 * Start runs as an endless coroutine. Every timeDelay seconds it spawns prefab 4 units left or
 * right of the spawner in x, switching sides each time. WaitForSeconds uses scaled time, so
 * spawning stops while the game is paused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable()]
public class SpawnRocksScr : MonoBehaviour
{
    public GameObject prefab;

    public int timeDelay;

    int spwnright;

    public SpawnRocksScr()
    {
        this.timeDelay = 5;
    }

    public virtual IEnumerator Start()
    {
        while (true)
        {
            yield return new WaitForSeconds(this.timeDelay);
            // spwnright cycles 0 to 1 and back. On the first pass it becomes 1, so the rock spawns
            // at +4. On the second it reaches 2 and resets to 0, so the rock spawns at -4.
            this.spwnright++;
            if (this.spwnright > 1)
            {
                this.spwnright = 0;
            }
            if (this.spwnright == 0)
            {
                UnityEngine.Object.Instantiate(this.prefab, new Vector3(this.transform.position.x - 4, this.transform.position.y, this.transform.position.z), Quaternion.identity);
            }
            else
            {
                UnityEngine.Object.Instantiate(this.prefab, new Vector3(this.transform.position.x + 4, this.transform.position.y, this.transform.position.z), Quaternion.identity);
            }
        }
    }
		
    public virtual void Main()
    {
    }
}
