/*
 * Shows BuyMessage for levels past 8, then after three seconds loads the current level by build
 * index, or the MenuLevels1 scene for level 9 and up.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class LevelLoadScr : MonoBehaviour
{
    public UnityEngine.GameObject BuyMessage;
    public virtual IEnumerator Start()
    {
        if (SaveLoadScr.CurrentLevel > 8) {
            this.BuyMessage.SetActive(true);
        }
        yield return new WaitForSeconds(3);
        if (SaveLoadScr.CurrentLevel < 9) {
            UnityEngine.Application.LoadLevel(SaveLoadScr.CurrentLevel);
        }
        else {
            UnityEngine.Application.LoadLevel("MenuLevels1");
        }
    }
    public virtual void Main()
    {
    }
}
