/*
 * Rises steadily and, if no lives remain, shows a leaderboard at once. After three seconds it
 * clears coins and power. Then it either spends a life and reloads LevelLoader, or restores 3
 * lives, zeroes the score and opens MenuGameOver.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DeadAngelScr : MonoBehaviour {

	public GameObject tmpleaderboards;
	
	IEnumerator Start(){
		if (SaveLoadScr.Lives <1) {
			Instantiate(tmpleaderboards,transform.position,Quaternion.identity);
						}

		yield return new WaitForSeconds(3);
		GameInit.COINS = 0;
		GameInit.CharPower=0;

		if(SaveLoadScr.Lives > 0){
			SaveLoadScr.Lives --;
			GameInit.CharPower=0;
			Application.LoadLevel("LevelLoader");
			}
		else{
			SaveLoadScr.Lives=3;
			GameInit.CharPower=0;
			SaveLoadScr.Score = 0;
			Application.LoadLevel("MenuGameOver");
		}
	}

	void Update(){
		transform.Translate(new Vector3(0, 1*Time.deltaTime,0));	
	}




}
