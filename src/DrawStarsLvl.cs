/*
 * After a 0.2 second wait, compares this run's star count with the best stored for the current
 * level. If the count beats it, the new best is saved to PlayerPrefs. The matching star texture is
 * then shown once. Levels 5 to 28 each map to their own stored field, using a PlayerPrefs key of
 * the same name, and other levels save nothing. The texture is hidden first, so nothing shows
 * during the wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DrawStarsLvl : MonoBehaviour {
	/// <summary>
	/// A copy of the star count, taken after saving and used only to pick the texture.
	/// </summary>
	private int StarsGotinLevel;
	public Texture2D starsa;
	public Texture2D starsb;
	public Texture2D starsc;
	// Use this for initialization

	IEnumerator Start () {
		guiTexture.enabled = false;
		// The star count is read only after this wait, so any change to it in the first 0.2
		// seconds is included.
		yield return new WaitForSeconds(0.2f);
				// Levels go in blocks of six: 5–10 use the Wa fields, 11–16 Wb, 17–22 Wc and 23–28
				// Wd. La to Lf mark the position within the block, so level 13, the third of its
				// block, uses WbLc.
				switch (SaveLoadScr.CurrentLevel) {
				
				case (5):
						// Only a strictly higher count is stored. With a best of 2, three stars
						// writes 3, while a best of 3 with one star writes nothing.
						if (GameInit.STARS > SaveLoadScr.WaLaStr) {
								SaveLoadScr.WaLaStr = GameInit.STARS;
								// The key is the field's own name, so the field and its saved
								// value stay paired.
								PlayerPrefs.SetInt ("WaLaStr", SaveLoadScr.WaLaStr);
						}
						break;
				case (6):
						if (GameInit.STARS > SaveLoadScr.WaLbStr) {
								SaveLoadScr.WaLbStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WaLbStr", SaveLoadScr.WaLbStr);
						}
						break;

				case (7):
						if (GameInit.STARS > SaveLoadScr.WaLcStr) {
								SaveLoadScr.WaLcStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WaLcStr", SaveLoadScr.WaLcStr);
						}
						break;

				case (8):
						if (GameInit.STARS > SaveLoadScr.WaLdStr) {
								SaveLoadScr.WaLdStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WaLdStr", SaveLoadScr.WaLdStr);
						}
						break;

				case (9):
						if (GameInit.STARS > SaveLoadScr.WaLeStr) {
								SaveLoadScr.WaLeStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WaLeStr", SaveLoadScr.WaLeStr);
						}
						break;
			

				// Level 10 is the last in the Wa block.
				case (10):
						if (GameInit.STARS > SaveLoadScr.WaLfStr) {
								SaveLoadScr.WaLfStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WaLfStr", SaveLoadScr.WaLfStr);
						}
						break;
				
				// Level 11 starts the Wb block.
				case (11):
						if (GameInit.STARS > SaveLoadScr.WbLaStr) {
								SaveLoadScr.WbLaStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WbLaStr", SaveLoadScr.WbLaStr);
						}
						break;
				
				case (12):
						if (GameInit.STARS > SaveLoadScr.WbLbStr) {
								SaveLoadScr.WbLbStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WbLbStr", SaveLoadScr.WbLbStr);
						}
						break;
				
				case (13):
						if (GameInit.STARS > SaveLoadScr.WbLcStr) {
								SaveLoadScr.WbLcStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WbLcStr", SaveLoadScr.WbLcStr);
						}
						break;
				
				case (14):
						if (GameInit.STARS > SaveLoadScr.WbLdStr) {
								SaveLoadScr.WbLdStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WbLdStr", SaveLoadScr.WbLdStr);
						}
						break;
				
				case (15):
						if (GameInit.STARS > SaveLoadScr.WbLeStr) {
								SaveLoadScr.WbLeStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WbLeStr", SaveLoadScr.WbLeStr);
						}
						break;
								
				case (16):
						if (GameInit.STARS > SaveLoadScr.WbLfStr) {
								SaveLoadScr.WbLfStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WbLfStr", SaveLoadScr.WbLfStr);
						}
						break;
				
				// Level 17 starts the Wc block.
				case (17):
						if (GameInit.STARS > SaveLoadScr.WcLaStr) {
								SaveLoadScr.WcLaStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WcLaStr", SaveLoadScr.WcLaStr);
						}
						break;
				
				case (18):
						if (GameInit.STARS > SaveLoadScr.WcLbStr) {
								SaveLoadScr.WcLbStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WcLbStr", SaveLoadScr.WcLbStr);
						}
						break;
				
				case (19):
						if (GameInit.STARS > SaveLoadScr.WcLcStr) {
								SaveLoadScr.WcLcStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WcLcStr", SaveLoadScr.WcLcStr);
						}
						break;
				
				case (20):
						if (GameInit.STARS > SaveLoadScr.WcLdStr) {
								SaveLoadScr.WcLdStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WcLdStr", SaveLoadScr.WcLdStr);
						}
						break;
				
				case (21):
						if (GameInit.STARS > SaveLoadScr.WcLeStr) {
								SaveLoadScr.WcLeStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WcLeStr", SaveLoadScr.WcLeStr);
						}
						break;
				
				case (22):
						if (GameInit.STARS > SaveLoadScr.WcLfStr) {
								SaveLoadScr.WcLfStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WcLfStr", SaveLoadScr.WcLfStr);
						}
						break;
				
				// Level 23 starts the Wd block, which ends at level 28.
				case (23):
						if (GameInit.STARS > SaveLoadScr.WdLaStr) {
								SaveLoadScr.WdLaStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WdLaStr", SaveLoadScr.WdLaStr);
						}
						break;
				
				case (24):
						if (GameInit.STARS > SaveLoadScr.WdLbStr) {
								SaveLoadScr.WdLbStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WdLbStr", SaveLoadScr.WdLbStr);
						}
						break;
				
				case (25):
						if (GameInit.STARS > SaveLoadScr.WdLcStr) {
								SaveLoadScr.WdLcStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WdLcStr", SaveLoadScr.WdLcStr);
						}
						break;
				
				case (26):
						if (GameInit.STARS > SaveLoadScr.WdLdStr) {
								SaveLoadScr.WdLdStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WdLdStr", SaveLoadScr.WdLdStr);
						}
						break;
				
				case (27):
						if (GameInit.STARS > SaveLoadScr.WdLeStr) {
								SaveLoadScr.WdLeStr = GameInit.STARS;
								PlayerPrefs.SetInt ("WdLeStr", SaveLoadScr.WdLeStr);
						}
						break;
					
								
				// Level 28 is the highest level with a stored best. Any level outside 5 to 28
				// skips saving and goes straight to the display.
				case (28):
						if (GameInit.STARS > SaveLoadScr.WdLfStr) {
								SaveLoadScr.WdLfStr = GameInit.STARS;
						PlayerPrefs.SetInt ("WdLfStr", SaveLoadScr.WdLfStr);
						}

						break;
					
				}
				
				// The texture follows this run's count, not the saved best.
				StarsGotinLevel = GameInit.STARS;
				// One to three stars each show their own texture, and 0 keeps it hidden. Any other
				// count also stays hidden, because the texture was disabled before the wait.
				switch (StarsGotinLevel) {
		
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
						break;//print back to none




    }
}
}
