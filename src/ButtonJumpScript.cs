/*
 * Keeps the shared jump state in the static field jumping, which CameraRelativeControl reads and
 * changes. Touching the button sets it to 5 and lifting a touch on it sets 0. When
 * SaveLoadScr.useControll is 1 the button is made invisible and space or joystick buttons 0 and 3
 * drive the same values.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonJumpScript : MonoBehaviour
{
	/// <summary>
	/// 0 means released, 5 a pending jump request; CameraRelativeControl writes 6 once it uses a
	/// request.
	/// </summary>
	[NonSerialized]
	public static int jumping;

	public virtual void Start()
	{
		jumping = 0;
		if (SaveLoadScr.useControll == 1)
		{
			Color color = guiTexture.color;
			color.a = 0;
			guiTexture.color = color;
		}
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			for (var i = 0; i < Input.touchCount; i++)
			{
				var touch = Input.GetTouch(i);
				// Only re-arms from 0, so a touch held after the jump began, at state 6, does not
				// request another jump.
				if (jumping == 0 && guiTexture.HitTest(touch.position))
				{
					jumping = 5;
				}
				if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					jumping = 0;
				}
			}
		}
		if (SaveLoadScr.useControll == 1)
		{
			// Keys set 5 on press regardless of the current state, unlike touches.
			if (Input.GetKeyDown("space"))
			{
				jumping = 5;
			}
			if (Input.GetKeyUp("space"))
			{
				jumping = 0;
			}
			if (Input.GetKeyDown(KeyCode.Joystick1Button0))
			{
				jumping = 5;
			}
			if (Input.GetKeyUp(KeyCode.Joystick1Button0))
			{
				jumping = 0;
			}
			if (Input.GetKeyDown(KeyCode.Joystick1Button3))
			{
				jumping = 5;
			}
			if (Input.GetKeyUp(KeyCode.Joystick1Button3))
			{
				jumping = 0;
			}
		}
	}

	public virtual void Main()
	{
	}
}
