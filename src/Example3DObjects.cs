/*
 * Lays out a row of objects along x from a SwipeControl's smooth value: the object whose index
 * matches that value sits at minXPos and is raised to y = 1, and the others are spread sideways.
 */
using UnityEngine;

[System.Serializable]
public class Example3DObjects : MonoBehaviour 
{
	
	public SwipeControl swipeCtrl;			//Swipe Control
	public Transform[] obj = new Transform[0];	//Object Transform Model
	public float minXPos;
	public float maxXPos = 115;
	private float xDist;
	private float xDistFactor;
	private float swipeSmoothFactor = 1;
	private float rememberYPos;
	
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
		// divisor. With five objects, maxValue is 4, startValue is 2 and swipeSmoothFactor is
		// 0.25.
		swipeCtrl.maxValue = obj.Length - 1;
		SwipeControl.currentValue = (swipeCtrl.maxValue);
		swipeCtrl.startValue = Mathf.RoundToInt(swipeCtrl.maxValue * 0.5f);
		swipeCtrl.partWidth = Screen.width / swipeCtrl.maxValue;
		// Setup() is called only after every field above has been assigned.
		swipeCtrl.Setup();
		
		swipeSmoothFactor = 1f / swipeCtrl.maxValue;
		
		rememberYPos = obj[0].position.y;
	}
	
	public void Update () 
	{
		// While BtnSettings.BlockSwipe is true, the objects keep their last positions.
		if(!BtnSettings.BlockSwipe)
		{
			for (int i = 0; i < obj.Length; i++)
			{
				// Spacing is xDist / maxValue. With xDist = 115, maxValue = 4 and smoothValue = 2,
				// object 2 lands at minXPos and object 3 at minXPos + 28.75.
				float xPos = minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist;
				Vector3 objPos = obj[i].position;
				objPos.x = xPos;
				obj[i].position = objPos;
							
				// At smoothValue 2.5, objects 2 and 3 both get y = 0.5. Anything a full step or
				// more away gets 0.
				float yPos = 1f * (1 - Mathf.Clamp(Mathf.Abs(i - swipeCtrl.smoothValue), 0, 1));
				objPos = obj[i].position;
				objPos.y = yPos;
				obj[i].position = objPos;
			}
		}
	}
}
