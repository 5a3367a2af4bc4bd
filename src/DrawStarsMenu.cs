/*
 * Sets up the icon for one level once, at Start, from static values in SaveLoadScr. If the level
 * is not unlocked yet, this object's own texture becomes the lock image and the stars on the child
 * named StarsLevel are hidden. Otherwise the child gets one of four star textures, chosen by the
 * stored value for that level. LevelNum picks which of 24 SaveLoadScr fields is read, six per
 * field-name group in order: levels 1 to 6 read the Wa fields, 7 to 12 the Wb fields, 13 to 18 the
 * Wc fields and 19 to 24 the Wd fields. Nothing runs after Start, so later changes to those values
 * are not shown by this component.
 */
using UnityEngine;

[System.Serializable]
public class DrawStarsMenu : MonoBehaviour
{
	/// <summary>
	/// Which level this icon stands for, set per instance in the Inspector. It is compared against
	/// SaveLoadScr.LevelsUnlocked and picks the save field to read. Only values 1 to 24 have a
	/// stars branch.
	/// </summary>
	public int LevelNum = 1;
	/// <summary>
	/// Goes on the StarsLevel child when the level's stored value is 1. starsb, starsc and starsd
	/// below follow the same rule for 2, 3 and 0.
	/// </summary>
	public Texture2D starsa;			//Text for 1 Stars
	public Texture2D starsb;			//Text for 2 Stars
	public Texture2D starsc;			//Text for 3 Stars
	public Texture2D starsd;			//Text for 0 Stars
	/// <summary>
	/// Put on this object's own renderer, not the child's, when the level is locked.
	/// </summary>
	public Texture2D lockicon;			//Text for Lock Icon

	/// <summary>
	/// Looked up once in Start. Every star texture change, and the hiding in the locked case, goes
	/// through its Renderer.
	/// </summary>
	private GameObject objStarsLevel; 	//Stars Level Object
	/// <summary>
	/// Reads SaveLoadScr's static values as they are at the moment this component starts.
	/// </summary>
	public void Start () 
	{
		// Needs a direct child named exactly StarsLevel. Transform.Find returns null otherwise,
		// and reading .gameObject from it throws before any texture is set.
		objStarsLevel = transform.Find("StarsLevel").gameObject;
		
		//Show Stars
		if(SaveLoadScr.LevelsUnlocked < LevelNum)
		{
			// The locked branch runs when LevelsUnlocked is below LevelNum. With LevelsUnlocked =
			// 3, icons 1 to 3 show stars and icon 4 shows the lock. Reading Renderer.material
			// gives this renderer its own material instance, so other icons sharing the material
			// keep their texture.
			GetComponent<Renderer>().material.mainTexture = lockicon;
			// Only the renderer is disabled; the StarsLevel object stays active and keeps whatever
			// texture it already had.
			objStarsLevel.GetComponent<Renderer>().enabled = false;
		}else{
			//Type in check for each level
			if (LevelNum == 1) 
			{
				// Level 1's stored value chooses the texture: 1 gives starsa, 2 starsb, 3 starsc
				// and 0 starsd. Any other value, such as -1 or 4, matches no case, so the child
				// keeps the texture its material already had. Every later block uses this same
				// mapping.
				switch (SaveLoadScr.WaLaStr)
				{
					// With WaLaStr = 2 this case is skipped and case 2 sets starsb. Each break
					// ends the switch after a single assignment.
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					// Case order has no effect in a C# switch; 0 just sits last here.
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			//When adding each extra level just copy this part from above and edit the (If LevelNum ==) the last digig is the number of the level from the saveloadscr script.
			if (LevelNum == 2) 
			{
				// Level 2 reads the second field of the Wa group. The rest of the block is the
				// same as level 1's.
				switch (SaveLoadScr.WaLbStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}

			// Levels 3 to 6 continue the Wa group with its third to sixth fields, WaLcStr through
			// WaLfStr.
			if (LevelNum == 3) 
			{
				switch (SaveLoadScr.WaLcStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 4) 
			{
				switch (SaveLoadScr.WaLdStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 5) 
			{
				switch (SaveLoadScr.WaLeStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 6) 
			{
				switch (SaveLoadScr.WaLfStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}


			// Level 7 starts the second group of six: levels 7 to 12 read WbLaStr through WbLfStr,
			// in the same a to f order as the first group.
			if (LevelNum == 7) 
			{
				switch (SaveLoadScr.WbLaStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 8) 
			{
				switch (SaveLoadScr.WbLbStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 9) 
			{
				switch (SaveLoadScr.WbLcStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 10) 
			{
				switch (SaveLoadScr.WbLdStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 11) 
			{
				switch (SaveLoadScr.WbLeStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 12) 
			{
				switch (SaveLoadScr.WbLfStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}


			// Levels 13 to 18 read the Wc fields, again in a to f order.
			if (LevelNum == 13) 
			{
				switch (SaveLoadScr.WcLaStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 14) 
			{
				switch (SaveLoadScr.WcLbStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 15) 
			{
				switch (SaveLoadScr.WcLcStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 16) 
			{
				switch (SaveLoadScr.WcLdStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 17) 
			{
				switch (SaveLoadScr.WcLeStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 18) 
			{
				switch (SaveLoadScr.WcLfStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}


			// Levels 19 to 24 read the Wd fields. A new level needs both a new block here and a
			// matching SaveLoadScr field. The lock test above already handles any LevelNum.
			if (LevelNum == 19) 
			{
				switch (SaveLoadScr.WdLaStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 20) 
			{
				switch (SaveLoadScr.WdLbStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 21) 
			{
				switch (SaveLoadScr.WdLcStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 22) 
			{
				switch (SaveLoadScr.WdLdStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			if (LevelNum == 23) 
			{
				switch (SaveLoadScr.WdLeStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
			// Last stars block. An unlocked icon whose LevelNum is outside 1 to 24 passes every
			// test, so its stars stay visible with the child's default texture.
			if (LevelNum == 24) 
			{
				switch (SaveLoadScr.WdLfStr)
				{
					case 1 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsa;
					break;
					case 2 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsb;
					break;
					case 3 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsc;
					break;
					case 0 : objStarsLevel.GetComponent<Renderer>().material.mainTexture = starsd;
					break;
				}
			}
				
			
		}
	
	}
}
