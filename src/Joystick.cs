using System;
using UnityEngine;

/// <summary>
/// On-screen stick drawn by this object's GUITexture. A touch that begins on the texture takes
/// the stick; while that finger stays down, position is its offset from the texture's centre over
/// half the texture's size, each axis held within -1..1. When the finger lifts it goes back to zero.
/// </summary>
[Serializable]
public class Joystick : MonoBehaviour
{
	[NonSerialized]
	public Vector2 position;

	// The finger holding the stick, -1 while none does.
	private int fingerId = -1;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (fingerId == -1 && touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				fingerId = touch.fingerId;
			}
			if (touch.fingerId != fingerId)
			{
				continue;
			}
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				fingerId = -1;
				position = Vector2.zero;
			}
			else
			{
				Rect inset = guiTexture.pixelInset;
				float centreX = transform.position.x * Screen.width + inset.x + inset.width / 2;
				float centreY = transform.position.y * Screen.height + inset.y + inset.height / 2;
				position.x = Mathf.Clamp((touch.position.x - centreX) / (inset.width / 2), -1, 1);
				position.y = Mathf.Clamp((touch.position.y - centreY) / (inset.height / 2), -1, 1);
			}
		}
	}
}
