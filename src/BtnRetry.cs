/*
 * Scales a retry button's GUI texture to the screen width, enlarges it by 10% while pressed, and
 * on release plays its sound and, after 0.2 seconds, loads scene SceneNum. Unless isGameOver is
 * set, SaveLoadScr.CurrentLevel is decremented before that scene loads.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BtnRetry : MonoBehaviour
{
	public int SceneNum = 1;

	private Rect startSize;

	private float ratio;

	private float screenWidth;

	public bool isGameOver;

	public virtual void Start()
	{
		screenWidth = Screen.width;
		// Layouts are laid out for a 1024-pixel-wide screen: at width 2048 the ratio is 2, so a
		// 100x50 inset at (10,20) becomes 200x100 at (20,40); Rect is a struct, so each field is
		// copied, changed and written back.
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
		startSize = guiTexture.pixelInset;
	}

	public virtual void OnMouseDown()
	{
		// Position is multiplied too, so the pressed button also shifts away from the origin.
		guiTexture.pixelInset = new Rect(startSize.x * 1.1f, startSize.y * 1.1f, startSize.width * 1.1f, startSize.height * 1.1f);
	}

	public virtual void OnMouseUp()
	{
		audio.Play();
		guiTexture.pixelInset = startSize;
		StartCoroutine_Auto(ChangeScene());
	}

	public virtual IEnumerator ChangeScene()
	{
		yield return new WaitForSeconds(0.2f);
		if (!isGameOver)
		{
			SaveLoadScr.CurrentLevel--;
		}
		Application.LoadLevel(SceneNum);
	}

	public virtual void Main()
	{
	}
}
