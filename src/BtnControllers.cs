/*
 * Toggles SaveLoadScr.useControll between 0 and 1 on click; any nonzero value becomes 0.
 */
using UnityEngine;

	[System.Serializable]
	public class BtnControllers : MonoBehaviour {
	public virtual void OnMouseUp(){ OnClick(); }
	public virtual void OnClick(){
	if (SaveLoadScr.useControll == 0) SaveLoadScr.useControll=1;
	else SaveLoadScr.useControll=0;
	}
	}
