using UnityEngine;

[System.Serializable]
public class DrawLives : MonoBehaviour {

	private GameObject txtshadow;

	// Use this for initialization
	void Start () {
		// Needs a child named "TextShadow" carrying its own guiText.
		txtshadow = transform.Find ("TextShadow").gameObject;
	}
	
	void LateUpdate(){//updates every late frame

		// Lives are copied to both texts every frame.
		guiText.text = "" + SaveLoadScr.Lives;
		txtshadow.guiText.text = "" + SaveLoadScr.Lives;

	}



}
