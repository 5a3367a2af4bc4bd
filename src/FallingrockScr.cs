using UnityEngine;

[System.Serializable]
public class FallingrockScr : MonoBehaviour 
{
	private GameObject dropshadow;			//Drop Shadow
	public GameObject prtclrock;			//Rock Effect

	public void Start()
	{
		dropshadow = transform.Find("Shadow").gameObject;
	}
	
	public void Update () 
	{
		RaycastHit hitShadow = new RaycastHit();
		//Grounded Raycast
		if (Physics.Raycast(transform.position, -Vector3.up, out hitShadow, 20)){
			float shadowDis = -hitShadow.distance + 0.1f;
			Vector3 shadow = dropshadow.transform.localPosition;
			shadow.y = shadowDis;
			dropshadow.transform.localPosition = shadow;
		}
		//Check the position
		if (transform.position.y < -2)
		{
			//Instantiate and Destroy when the position isnt in game
			Instantiate(prtclrock, new Vector3(transform.position.x,transform.position.y + 0.5f,transform.position.z),Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
