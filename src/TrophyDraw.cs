/*
 * Sets up one trophy display. TrophyNum picks a description for the TextMesh on the TrophyDescr
 * child and picks which SaveLoadScr flag to check. If that flag is 0, the material's main texture
 * is swapped for LockedIcon. Values outside 1 to 10 leave both the text and the texture untouched.
 */
using System;
using UnityEngine;

[Serializable]
public class TrophyDraw : MonoBehaviour
{
	/// <summary>
	/// Which trophy to show, 1 to 10; the constructor sets the default to 1.
	/// </summary>
	public int TrophyNum;
	
	/// <summary>
	/// Shown in place of the trophy's own texture while it is locked.
	/// </summary>
	public Texture2D LockedIcon;
	
	private GameObject TrphyText;
	
	public TrophyDraw()
	{
		this.TrophyNum = 1;
	}
	
	public virtual void Main()
	{
	}
	
	public virtual void Start()
	{
		// Needs a child named TrophyDescr; Transform.Find returns null without it, and reading
		// .gameObject would then throw.
		this.TrphyText = this.transform.Find("TrophyDescr").gameObject;
		int trophyNum = this.TrophyNum;
		if (trophyNum == 1)
		{
			((TextMesh)this.TrphyText.GetComponent(typeof(TextMesh))).text = "World 1 Cleared\nComplete World 1";
			// Only the locked case is handled; an unlocked trophy keeps whatever texture its
			// material already has.
			if (SaveLoadScr.TrfA == 0)
			{
				base.renderer.material.mainTexture = this.LockedIcon;
			}
		}
		else if (trophyNum == 2)
		{
			((TextMesh)this.TrphyText.GetComponent(typeof(TextMesh))).text = "World 2 Cleared\nComplete World 2";
			if (SaveLoadScr.TrfB == 0)
			{
				base.renderer.material.mainTexture = this.LockedIcon;
			}
		}
		else if (trophyNum == 3)
		{
			((TextMesh)this.TrphyText.GetComponent(typeof(TextMesh))).text = "World 3 Cleared\nComplete World 3";
			if (SaveLoadScr.TrfC == 0)
			{
				base.renderer.material.mainTexture = this.LockedIcon;
			}
		}
		else if (trophyNum == 4)
		{
			((TextMesh)this.TrphyText.GetComponent(typeof(TextMesh))).text = "World 4 Cleared\nComplete World 4";
			if (SaveLoadScr.TrfD == 0)
			{
				base.renderer.material.mainTexture = this.LockedIcon;
			}
		}
		else if (trophyNum == 5)
		{
			((TextMesh)this.TrphyText.GetComponent(typeof(TextMesh))).text = "Angel Rescued\nComplete the Game";
			if (SaveLoadScr.TrfE == 0)
			{
				base.renderer.material.mainTexture = this.LockedIcon;
			}
		}
		else if (trophyNum == 6)
		{
			((TextMesh)this.TrphyText.GetComponent(typeof(TextMesh))).text = "Counting Stars\nCollect 36 Stars";
			if (SaveLoadScr.TrfF == 0)
			{
				base.renderer.material.mainTexture = this.LockedIcon;
			}
		}
		else if (trophyNum == 7)
		{
			((TextMesh)this.TrphyText.GetComponent(typeof(TextMesh))).text = "Star Collector\nCollect 72 Stars";
			if (SaveLoadScr.TrfG == 0)
			{
				base.renderer.material.mainTexture = this.LockedIcon;
			}
		}
		else if (trophyNum == 8)
		{
			((TextMesh)this.TrphyText.GetComponent(typeof(TextMesh))).text = "Lucky 3\nWin 3 Lives at Slots minigame";
			// TrfH is the flag SlotsGameScr sets on three 2s.
			if (SaveLoadScr.TrfH == 0)
			{
				base.renderer.material.mainTexture = this.LockedIcon;
			}
		}
		else if (trophyNum == 9)
		{
			((TextMesh)this.TrphyText.GetComponent(typeof(TextMesh))).text = "Holy Halos\nWin 1Up by Collecting 100 Halos";
			if (SaveLoadScr.TrfI == 0)
			{
				base.renderer.material.mainTexture = this.LockedIcon;
			}
		}
		else if (trophyNum == 10)
		{
			((TextMesh)this.TrphyText.GetComponent(typeof(TextMesh))).text = "Smack the Bad Guys\nDefeat 100 Enemies";
			if (SaveLoadScr.TrfJ == 0)
			{
				base.renderer.material.mainTexture = this.LockedIcon;
			}
		}
	}
}
