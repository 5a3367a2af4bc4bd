/*
 * Each late frame, shows one of three star textures matching the shared star count. It is hidden
 * from the start and whenever the count is 0.
 */
using UnityEngine;

[System.Serializable]
public class DrawLvlStars : MonoBehaviour {

	public Texture2D starsa;
	public Texture2D starsb;
	public Texture2D starsc;
	// Use this for initialization
	void Start () {
		guiTexture.enabled = false;
	}
	
	/// <summary>
	/// Any count outside 0 to 3 leaves the texture and its visibility as they were.
	/// </summary>
	void LateUpdate(){

		switch (GameInit.STARS) {
		
		case(1):
				guiTexture.texture = starsa;
				guiTexture.enabled = true;
			break;
		case(2):
				guiTexture.texture = starsb;
				guiTexture.enabled = true;
			break;
		case(3):
				guiTexture.texture = starsc;
				guiTexture.enabled = true;

			break;
		case(0):
				guiTexture.enabled = false;
			break;
		
		}
	}

}
