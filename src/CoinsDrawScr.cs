/*
 * Copies the shared coin count into this GUI text and its TextShadow child every late frame.
 */
using UnityEngine;

[System.Serializable]
public class CoinsDrawScr : MonoBehaviour {

	private GameObject txtshadow;

	// Use this for initialization
	void Start () {
		txtshadow = transform.Find ("TextShadow").gameObject;
	}

	void LateUpdate(){

		guiText.text = "" + GameInit.COINS;				
		txtshadow.guiText.text = "" + GameInit.COINS;
	}
}
