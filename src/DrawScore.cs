using UnityEngine;

[System.Serializable]
public class DrawScore : MonoBehaviour {

	//prints the player score on the canvas
	private GameObject txtshadow;
	/// <summary>
	/// Pads the score to seven digits, so 250 shows as "0000250".
	/// </summary>
	private string blankzeros = "000000";

	void  Start (){		
		txtshadow = transform.Find ("TextShadow").gameObject;
				
		}
		
	void LateUpdate(){//updates every late frame

				// A score of 10000000 or more keeps the last padding used.
				if (SaveLoadScr.Score < 10000000 && SaveLoadScr.Score >999999) { blankzeros = "";} 
				if (SaveLoadScr.Score < 1000000  && SaveLoadScr.Score >99999) { blankzeros = "0";} 
				if (SaveLoadScr.Score < 100000  && SaveLoadScr.Score >9999) { blankzeros = "00";}
				if (SaveLoadScr.Score < 10000  && SaveLoadScr.Score >999) { blankzeros = "000";}
				if (SaveLoadScr.Score < 1000  && SaveLoadScr.Score >99) { blankzeros = "0000";}
				if (SaveLoadScr.Score < 100  && SaveLoadScr.Score >9) { blankzeros = "00000";}
				// Zero and negative scores get six zeros, so 0 shows as "0000000".
				if (SaveLoadScr.Score <10 ){blankzeros="000000";}


//these update the score on the canvas to the screen
		guiText.text = blankzeros+SaveLoadScr.Score;
		txtshadow.guiText.text = blankzeros+SaveLoadScr.Score;

	}
}
