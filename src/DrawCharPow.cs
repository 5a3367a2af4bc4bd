/*
 * Picks the HUD power texture from two shared values. The character choice (1 to 6) selects a
 * group of four textures, and the power (0 to 3) selects one texture within that group.
 */
using UnityEngine;

[System.Serializable]
public class DrawCharPow : MonoBehaviour {

	/// <summary>
	/// The first letter, A to F, follows the character number 1 to 6, and the second letter, A to
	/// D, follows power 0 to 3. For example, character 3 with power 2 shows powCC.
	/// </summary>
	public Texture2D powAA;
	public Texture2D powAB;
	public Texture2D powAC;
	public Texture2D powAD;
	public Texture2D powBA;
	public Texture2D powBB;
	public Texture2D powBC;
	public Texture2D powBD;
	public Texture2D powCA;
	public Texture2D powCB;
	public Texture2D powCC;
	public Texture2D powCD;
	public Texture2D powDA;
	public Texture2D powDB;
	public Texture2D powDC;
	public Texture2D powDD;
	public Texture2D powEA;
	public Texture2D powEB;
	public Texture2D powEC;
	public Texture2D powED;
	public Texture2D powFA;
	public Texture2D powFB;
	public Texture2D powFC;
	public Texture2D powFD;
	
	/// <summary>
	/// Runs every late frame, so a change to either value shows at once. A character outside 1 to 6
	/// or a power outside 0 to 3 leaves the previous texture on screen.
	/// </summary>
	void LateUpdate(){
		switch (SaveLoadScr.CharSelect) {
		
		case(1):
			switch (GameInit.CharPower){
			
			case (0):
					guiTexture.texture = powAA;
				break;
				
			case (1):
				guiTexture.texture = powAB;
				break;
				
			case (2):

				guiTexture.texture = powAC;
				break;

			case (3):
				guiTexture.texture = powAD;
				break;
					
				
				
			}
			break;
			
		// The second character uses the B group. This is the same pattern as every other case.
		case (2):
			switch (GameInit.CharPower){
				
			case (0):
					guiTexture.texture = powBA;
							break;
			case (1):
				guiTexture.texture = powBB;
				
				break;
				
			case (2):
				guiTexture.texture = powBC;
				
				break;
				
			case (3):
				guiTexture.texture = powBD;
				
				break;
				
				
				
			}
			break;
			
			
		case (3):
			switch (GameInit.CharPower){
				
			case (0):
					guiTexture.texture = powCA;
				
				break;
				
			case (1):
				guiTexture.texture = powCB;
				
				break;
				
			case (2):
				guiTexture.texture = powCC;
				
				break;
				
			case (3):
				guiTexture.texture = powCD;
				
				break;
				
				
				
			}
			break;
			
			
		case (4):
			switch (GameInit.CharPower){
				
			case (0):
					guiTexture.texture = powDA;
				
				break;
				
			case (1):
				guiTexture.texture = powDB;
				
				break;
				
			case (2):
				guiTexture.texture = powDC;
				
				break;
				
			case (3):
				guiTexture.texture = powDD;
				
				break;
				
				
				
			}
			break;
			
			
		case (5):
			switch (GameInit.CharPower){
				
			case (0):
					guiTexture.texture = powEA;
				
				break;
				
			case (1):
				guiTexture.texture = powEB;
				
				break;
				
			case (2):
				guiTexture.texture = powEC;
				
				break;
				
			case (3):
				guiTexture.texture = powED;
				
				break;
				
				
				
			}
			break;
			
			
		// The sixth character, the last in the table, uses the F group. For example, power 0 shows
		// powFA.
		case (6):
			switch (GameInit.CharPower){
				
			case (0):
					guiTexture.texture = powFA;
				
				break;
				
			case (1):
				guiTexture.texture = powFB;
				
				break;
				
			case (2):
				guiTexture.texture = powFC;
				
				break;
				
			case (3):
				guiTexture.texture = powFD;
				
				break;
				
				
				
			}
			break;
			
		}
	}

}
