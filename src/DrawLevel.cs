/*
 * Works out the world from the shared level number and writes it back to the shared CurrentWorld.
 * Once at start, it shows a "World w - n" label in this GUI text and its TextShadow child.
 */
using UnityEngine;

[System.Serializable]
public class DrawLevel : MonoBehaviour {
	private GameObject txtshadow;
	private int tmpcurrentlevel;

	// Use this for initialization
	void Start () {

		//prints the world and level number on the canvas

		if (SaveLoadScr.CurrentLevel < 10){
						// Levels below 10 are world 1, and each later world spans six levels:
						// 10–15, 16–21, 22–27 and 28–33. From 34 up no range matches, so
						// CurrentWorld keeps its earlier value.
						SaveLoadScr.CurrentWorld =1;
								}
		if (SaveLoadScr.CurrentLevel >9 && SaveLoadScr.CurrentLevel <16){
						SaveLoadScr.CurrentWorld =2;
								}
		if (SaveLoadScr.CurrentLevel >15 && SaveLoadScr.CurrentLevel <22){
						SaveLoadScr.CurrentWorld =3;
								}
		if (SaveLoadScr.CurrentLevel >21 && SaveLoadScr.CurrentLevel <28){
						SaveLoadScr.CurrentWorld =4;
								}
		if (SaveLoadScr.CurrentLevel >27 && SaveLoadScr.CurrentLevel <34){
						SaveLoadScr.CurrentWorld =5;
								}

		switch (SaveLoadScr.CurrentWorld) {
		
		case (1):
			// Level 5 gives 5 - 3 = 2, so it shows "World 1 - 2".
			tmpcurrentlevel = SaveLoadScr.CurrentLevel-3;
			break;
			
			
		case (2):
			// Each later world subtracts the level just before its block. For example, level 10
			// shows "World 2 - 1" and level 15 shows "World 2 - 6".
			tmpcurrentlevel = SaveLoadScr.CurrentLevel-9;
			break;
			
			
		case (3):
			tmpcurrentlevel = SaveLoadScr.CurrentLevel-15;
			break;
			
			
		case (4):
			tmpcurrentlevel = SaveLoadScr.CurrentLevel-21;
			break;

			
		case (5):
			tmpcurrentlevel = SaveLoadScr.CurrentLevel-27;
			break;

		}
		txtshadow = transform.Find ("TextShadow").gameObject;

		guiText.text = "World " + SaveLoadScr.CurrentWorld + " - " + (tmpcurrentlevel);
		txtshadow.guiText.text = "World " + SaveLoadScr.CurrentWorld + " - " + (tmpcurrentlevel);
	}
}
