using UnityEngine;

/// <summary>
/// Shows the boss's life on the HUD, one of four textures for a life of 0 to 3.
/// </summary>
[System.Serializable]
public class DrawBossLife : MonoBehaviour {
	
	public Texture2D bossTexA;
	public Texture2D bossTexB;
	public Texture2D bossTexC;
	public Texture2D bossTexD;
	// Use this for initialization
	void Start () {
	
	}
	
	void LateUpdate(){
		// Any other life keeps the last texture shown.
		switch (GameInit.bosslife) {

		case(0):
			guiTexture.texture = bossTexA;
			break;
		case(1):
			guiTexture.texture = bossTexB;
			break;
		case(2):
			guiTexture.texture = bossTexC;
			break;
		case(3):
			guiTexture.texture = bossTexD;
			break;
		}
	}

}
