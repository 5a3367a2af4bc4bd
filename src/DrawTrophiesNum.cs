/*
 * Shows the sum of the ten trophy flags as "n/10", computed once at Start; with three flags at 1
 * it shows "3/10".
 */
using UnityEngine;

	[System.Serializable]
	public class DrawTrophiesNum : MonoBehaviour {

	int tmpAllTrophies;


	public virtual void Start () {
	tmpAllTrophies = SaveLoadScr.TrfA + SaveLoadScr.TrfB + SaveLoadScr.TrfC + SaveLoadScr.TrfD + SaveLoadScr.TrfE + SaveLoadScr.TrfF + SaveLoadScr.TrfG + SaveLoadScr.TrfH + SaveLoadScr.TrfI + SaveLoadScr.TrfJ;
      GetComponent<GUIText>().text= tmpAllTrophies+"/10";
	}


	}
