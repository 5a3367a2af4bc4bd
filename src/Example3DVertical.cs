/*
 * Runs the same swipe-driven layout as the row of 3D objects, but with the axes swapped. The swipe
 * position moves each object along y, and the selected object is pushed out on x. Update applies
 * this every frame with no BtnSettings.BlockSwipe check.
 */
using UnityEngine;

[System.Serializable]
public class Example3DVertical : MonoBehaviour 
{
	
	public SwipeControl swipeCtrl;				//Swipecontrol 
	public Transform[] obj = new Transform[0];	//All level grid things
	public float minXPos;					//Min Xpos
	public float maxXPos = 115;				//Max Xpos 
	private float xDist;					//Distance
	private float xDistFactor;				//Distance for Factor
	private float swipeSmoothFactor = 1;	//Smooth Swipe Factor
	private float rememberYPos;				//Remeber YPos
	
	public void Start () 
	{
		xDist = maxXPos - minXPos;
		xDistFactor = 1f / xDist;
		
		if (!swipeCtrl)
			swipeCtrl = (SwipeControl)gameObject.AddComponent(typeof(SwipeControl));	
		
		swipeCtrl.skipAutoSetup = true;
		swipeCtrl.clickEdgeToSwitch = false;
		swipeCtrl.SetMouseRect(new Rect(0, 0, Screen.width, Screen.height));
		// obj needs at least two entries, since obj[0] is read below and maxValue is used as a
		// divisor.
		swipeCtrl.maxValue = obj.Length - 1;
		SwipeControl.currentValue = (swipeCtrl.maxValue);
		swipeCtrl.startValue = Mathf.RoundToInt(swipeCtrl.maxValue * 0.5f);
		swipeCtrl.partWidth = Screen.width / swipeCtrl.maxValue;
		// Setup() is called only after every field above has been assigned.
		swipeCtrl.Setup();
		
		swipeSmoothFactor = 1f / swipeCtrl.maxValue;
		
		// Stores the first object's x, not its y, in rememberYPos.
		rememberYPos = obj[0].position.x;
	}
	
	public void Update () 
	{
		for (int i = 0; i < obj.Length; i++)
		{
			float xPos = minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist;
			Vector3 objPos = obj[i].position;
			// Despite the names, xPos is written to y and yPos to x. With xDist = 115, maxValue =
			// 4 and smoothValue = 1, object 1 sits at y = minXPos and x = 1, and object 2 sits at
			// y = minXPos + 28.75 and x = 0.
			objPos.y = xPos;
			obj[i].position = objPos;
						
			float yPos = 1f * (1 - Mathf.Clamp(Mathf.Abs(i - swipeCtrl.smoothValue), 0, 1));
			objPos = obj[i].position;
			objPos.x = yPos;
			obj[i].position = objPos;
		}
	}
}
