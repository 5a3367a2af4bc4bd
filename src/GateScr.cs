/*
 * When the player enters the gate trigger, advances the current level, raises and saves the unlock
 * count if needed, and loads the ending, a slots scene for three stars, or the level-clear scene.
 */
using System;
using UnityEngine;
[Serializable]
public class GateScr : MonoBehaviour
{
    public bool FinalGate;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player") {
            SaveLoadScr.CurrentLevel = SaveLoadScr.CurrentLevel + 1;
            // With LevelsUnlocked 2, moving to level 6 passes 6 > 4, so LevelsUnlocked becomes 3
            // and is saved to PlayerPrefs.
            if (SaveLoadScr.CurrentLevel > SaveLoadScr.LevelsUnlocked + 2) {
                SaveLoadScr.LevelsUnlocked = SaveLoadScr.CurrentLevel - 3;
                UnityEngine.PlayerPrefs.SetInt("LevelsUnlocked", SaveLoadScr.LevelsUnlocked);
            }
            if (this.FinalGate) {
                UnityEngine.Application.LoadLevel("Ending-scene");
            }
            else {
                if (GameInit.STARS == 3) {
                    UnityEngine.Application.LoadLevel("Slots-Scene");
                }
                else {
                    UnityEngine.Application.LoadLevel("LevelClear");
                }
            }
        }
    }
    public virtual void Main()
    {
    }
}
