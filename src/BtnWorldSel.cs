/*
 * Runs a world-selection button: it scales its texture to the screen width as BtnRetry does and
 * grows it 10% while pressed. A release, or joystick button 0 when SaveLoadScr.useControll is 1,
 * plays a sound and starts ChangeScene. All three inputs are ignored while BtnSettings.BlockSwipe
 * is set. ChangeScene stores the listener volume in SaveLoadScr and PlayerPrefs, then loads the
 * level menu matching SwipeControl.currentValue.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BtnWorldSel : MonoBehaviour
{
	private Rect startSize;

	private float ratio;

	private float screenWidth;

	public virtual void Start()
	{
		screenWidth = Screen.width;
		ratio = screenWidth / 1024;
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.height = guiTexture.pixelInset.height * ratio;
		guiTexture.pixelInset = pixelInset;
		Rect widthInset = guiTexture.pixelInset;
		widthInset.width = guiTexture.pixelInset.width * ratio;
		guiTexture.pixelInset = widthInset;
		Rect xInset = guiTexture.pixelInset;
		xInset.x = guiTexture.pixelInset.x * ratio;
		guiTexture.pixelInset = xInset;
		Rect yInset = guiTexture.pixelInset;
		yInset.y = guiTexture.pixelInset.y * ratio;
		guiTexture.pixelInset = yInset;
		// Cached scaled rect, restored on release so the press effect never compounds.
		startSize = guiTexture.pixelInset;
	}

	public virtual void OnMouseDown()
	{
		if (!BtnSettings.BlockSwipe)
		{
			guiTexture.pixelInset = new Rect(startSize.x * 1.1f, startSize.y * 1.1f, startSize.width * 1.1f, startSize.height * 1.1f);
		}
	}

	public virtual void OnMouseUp()
	{
		if (!BtnSettings.BlockSwipe)
		{
			audio.Play();
			guiTexture.pixelInset = startSize;
			StartCoroutine_Auto(ChangeScene());
		}
	}

	public virtual void LateUpdate()
	{
		// Polled in LateUpdate, so a frame's BlockSwipe value is already updated by
		// BtnSettings.Update.
		if (Input.GetKeyUp(KeyCode.Joystick1Button0) && SaveLoadScr.useControll == 1 && !BtnSettings.BlockSwipe)
		{
			audio.Play();
			guiTexture.pixelInset = startSize;
			StartCoroutine_Auto(ChangeScene());
		}
	}

	public virtual IEnumerator ChangeScene()
	{
		yield return new WaitForSeconds(0.2f);
		// Volume is persisted before the scene change so the next scene can read it back.
		SaveLoadScr.GlobalVolume = AudioListener.volume;
		PlayerPrefs.SetFloat("GlobalVolume", SaveLoadScr.GlobalVolume);
		// 0 to 3 map to MenuLevels1 to MenuLevels4; any other value loads nothing.
		int currentValue = SwipeControl.currentValue;
		if (currentValue != 0)
		{
			if (currentValue == 1)
			{
				Application.LoadLevel("MenuLevels2");
			}
			else if (currentValue == 2)
			{
				Application.LoadLevel("MenuLevels3");
			}
			else if (currentValue == 3)
			{
				Application.LoadLevel("MenuLevels4");
			}
		}
		else
		{
			Application.LoadLevel("MenuLevels1");
		}
	}

	public virtual void Main()
	{
	}
}
