using UnityEngine;

/// <summary>
/// Holds four boss textures, but its LateUpdate draws nothing.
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
	}

}
