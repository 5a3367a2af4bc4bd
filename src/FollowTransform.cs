using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour 
{
	//All Character Models
	public GameObject CharA;
	public GameObject CharB;
	public GameObject CharC;
	public GameObject CharD;
	public GameObject CharE;
	public GameObject CharF;

	private GameObject SpawnPlayerObj;		//Player Spawn Position
	private Transform targetTransform;		//The Camera target
	private Transform thisTransform;		//The Camera Transform

	public void Start () 
	{
		thisTransform = transform;
		SpawnPlayerObj = GameObject.Find("Spawn-Player").gameObject; //Find Spawn Player Object
		
		//Check Which Character the player selected and Spawn the Correct Player Object
		switch(SaveLoadScr.CharSelect)
		{
			case 0 : Instantiate(CharA,SpawnPlayerObj.transform.position,SpawnPlayerObj.transform.rotation);
			break;
			case 1 : Instantiate(CharA,SpawnPlayerObj.transform.position,SpawnPlayerObj.transform.rotation);
			break;
			case 2 : Instantiate(CharB,SpawnPlayerObj.transform.position,SpawnPlayerObj.transform.rotation);
			break;
			case 3 : Instantiate(CharC,SpawnPlayerObj.transform.position,SpawnPlayerObj.transform.rotation);
			break;
			case 4 : Instantiate(CharD,SpawnPlayerObj.transform.position,SpawnPlayerObj.transform.rotation);
			break;
			case 5 : Instantiate(CharE,SpawnPlayerObj.transform.position,SpawnPlayerObj.transform.rotation);
			break;
			case 6 : Instantiate(CharF,SpawnPlayerObj.transform.position,SpawnPlayerObj.transform.rotation);
			break;
		}
		// The spawn marker is only needed for its position, so it is removed after the character
		// is placed.
		Destroy(SpawnPlayerObj.gameObject); //Destroy Spawn Player Effect
		// Must run after the spawn above, since the camera target is the new object tagged Player.
		targetTransform = GameObject.FindGameObjectWithTag("Player").transform;//Set Camera Target into the player next
	}
	
	/// <summary>
	/// LateUpdate moves the camera after the player has moved this frame. Below y −8 the camera
	/// holds its last position instead of following a fall.
	/// </summary>
	public void LateUpdate () 
	{
		//Make the Cameras lock onto the player unless the character go below the position -8
		if (targetTransform.position.y > -8)
			thisTransform.position = targetTransform.position;
	}
}
