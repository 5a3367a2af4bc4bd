/*
 * Sets the HUD icon texture from SaveLoadScr.CharSelect, using CharA to CharF for values 1 to 6;
 * any other value leaves the texture unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class CharIconScr : MonoBehaviour
{
	public Texture2D CharA;

	public Texture2D CharB;

	public Texture2D CharC;

	public Texture2D CharD;

	public Texture2D CharE;

	public Texture2D CharF;

	public virtual void Start()
	{
		int charSelect = SaveLoadScr.CharSelect;
		if (charSelect != 1)
		{
			if (charSelect == 2)
			{
				guiTexture.texture = CharB;
			}
			else if (charSelect == 3)
			{
				guiTexture.texture = CharC;
			}
			else if (charSelect == 4)
			{
				guiTexture.texture = CharD;
			}
			else if (charSelect == 5)
			{
				guiTexture.texture = CharE;
			}
			else if (charSelect == 6)
			{
				guiTexture.texture = CharF;
			}
		}
		else
		{
			guiTexture.texture = CharA;
		}
	}

	public virtual void Main()
	{
	}
}
