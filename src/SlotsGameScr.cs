/*
 * Runs a three-reel slot minigame as a state machine held in dragged. A key, a joystick button or
 * a click starts a play only from idle. Update then swings the lever down and back, spins the
 * reels for a timed period, draws the final symbols and calls CheckSlots. CheckSlots places the
 * reels, pays out and starts ChangeScene, which loads LevelClear three seconds later. The call
 * from Start only places the reels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public partial class SlotsGameScr : MonoBehaviour
{
	public GameObject LeverObj;
	
	public GameObject SlotAObj;
	
	public GameObject SlotBObj;
	
	public GameObject SlotCObj;
	
	public GameObject PrtcLife;
	
	public GameObject PrtcLifes;
	
	public GameObject PrtcBow;
	
	public GameObject PrtcWings;
	
	public GameObject NoWin;
	
	/// <summary>
	/// Play state: 0 idle, 1 lever going down, 2 lever coming back, 3 spinning, 4 finished; this
	/// code never sets it back to 0.
	/// </summary>
	private int dragged;
	
	/// <summary>
	/// Holds 1 to 4, since the int overload of Random.Range excludes its upper bound.
	/// </summary>
	private int SlotAnum;
	
	private int SlotBnum;
	
	private int SlotCnum;
	
	/// <summary>
	/// Set to 6 and lowered by 2 per second, so the reels spin for about 3 seconds.
	/// </summary>
	private float spintimer;
	
	public GameObject HudTrophyPref;
	
	public SlotsGameScr()
	{
		this.SlotAnum = 1;
		this.SlotBnum = 1;
		this.SlotCnum = 1;
	}
	
	public virtual void Main()
	{
	}
	
	public virtual void Start()
	{
		this.SlotAnum = UnityEngine.Random.Range(1, 5);
		this.SlotBnum = UnityEngine.Random.Range(1, 5);
		this.SlotCnum = UnityEngine.Random.Range(1, 5);
		// dragged is still 0 here, so CheckSlots only places the reels and pays nothing.
		this.CheckSlots();
	}

	public virtual void Update()
	{
		// State 3 is checked before states 1 and 2, so a frame that moves from 2 to 3 starts
		// spinning only on the next frame.
		if (this.dragged == 3)
		{
			if (!(this.spintimer <= 0))
			{
				this.SlotAObj.transform.Rotate(500f * Time.deltaTime, 0, 0);
				this.SlotBObj.transform.Rotate(500f * Time.deltaTime, 0, 0);
				this.SlotCObj.transform.Rotate(500f * Time.deltaTime, 0, 0);
				this.spintimer -= 2 * Time.deltaTime;
			}
			else
			{
				this.dragged = 4;
				this.spintimer = 0;
				this.SlotAnum = UnityEngine.Random.Range(1, 5);
				this.SlotBnum = UnityEngine.Random.Range(1, 5);
				this.SlotCnum = UnityEngine.Random.Range(1, 5);
				this.CheckSlots();
			}
		}
		if (this.dragged == 1)
		{
			// At 300 degrees per second the 60-degree pull takes about 0.2 seconds.
			if (!(this.LeverObj.transform.localEulerAngles.x >= 60f))
			{
				Vector3 leverAngles = this.LeverObj.transform.localEulerAngles;
				leverAngles.x += 300f * Time.deltaTime;
				this.LeverObj.transform.localEulerAngles = leverAngles;
			}
			else
			{
				this.dragged = 2;
			}
		}
		if (this.dragged == 2)
		{
			if (!(this.LeverObj.transform.localEulerAngles.x <= 10f))
			{
				Vector3 leverAngles = this.LeverObj.transform.localEulerAngles;
				leverAngles.x -= 200f * Time.deltaTime;
				this.LeverObj.transform.localEulerAngles = leverAngles;
			}
			else
			{
				Vector3 slotAAngles = this.SlotAObj.transform.localEulerAngles;
				// Any angle from 0 to 349 is only a start point for the spin; CheckSlots later
				// snaps each reel to its symbol angle.
				slotAAngles.x = UnityEngine.Random.Range(0, 350);
				this.SlotAObj.transform.localEulerAngles = slotAAngles;
				Vector3 slotBAngles = this.SlotBObj.transform.localEulerAngles;
				slotBAngles.x = UnityEngine.Random.Range(0, 350);
				this.SlotBObj.transform.localEulerAngles = slotBAngles;
				Vector3 slotCAngles = this.SlotCObj.transform.localEulerAngles;
				slotCAngles.x = UnityEngine.Random.Range(0, 350);
				this.SlotCObj.transform.localEulerAngles = slotCAngles;
				this.dragged = 3;
				this.spintimer = 6;
				Vector3 leverAngles = this.LeverObj.transform.localEulerAngles;
				// Snapped to 0 because the return loop stops anywhere at or under 10 degrees.
				leverAngles.x = 0;
				this.LeverObj.transform.localEulerAngles = leverAngles;
			}
		}
		if (Input.GetKeyDown("space") || Input.GetKeyDown(KeyCode.Joystick1Button1))
		{
			// Presses during a play are ignored, as they are in OnMouseDown.
			if (this.dragged == 0)
			{
				this.dragged = 1;
				this.audio.Play();
			}
		}
	}
	
	public virtual void OnMouseDown()
	{
		if (this.dragged == 0)
		{
			this.dragged = 1;
			this.audio.Play();
		}
	}
	
	/// <summary>
	/// Turns each reel to its symbol, four to a reel at 90 degrees apart. After a play it pays
	/// out: three 1s a life, three 2s three lives (and Lucky 3 the first time), three 3s the bow,
	/// three 4s the wings; anything else shows NoWin. Then the clear screen follows.
	/// </summary>
	public virtual void CheckSlots()
	{
		this.SlotAObj.transform.localEulerAngles = new Vector3((this.SlotAnum - 1) * 90, 0, 0);
		this.SlotBObj.transform.localEulerAngles = new Vector3((this.SlotBnum - 1) * 90, 0, 0);
		this.SlotCObj.transform.localEulerAngles = new Vector3((this.SlotCnum - 1) * 90, 0, 0);
		// Only a finished spin pays out; the call from Start stops here.
		if (this.dragged != 4)
		{
			return;
		}
		if (this.SlotAnum == this.SlotBnum && this.SlotBnum == this.SlotCnum)
		{
			if (this.SlotAnum == 1)
			{
				SaveLoadScr.Lives += 1;
				UnityEngine.Object.Instantiate(this.PrtcLife, this.transform.position, Quaternion.identity);
			}
			else if (this.SlotAnum == 2)
			{
				SaveLoadScr.Lives += 3;
				UnityEngine.Object.Instantiate(this.PrtcLifes, this.transform.position, Quaternion.identity);
				if (SaveLoadScr.TrfH == 0)
				{
					SaveLoadScr.TrfH = 1;
					PlayerPrefs.SetInt("TrfH", SaveLoadScr.TrfH);
					// Set before the banner is created because TrphyunlckBanner reads
					// GameInit.TrophyText in its Start.
					GameInit.TrophyText = "ACHIEVEMENT UNLOCKED!\nLUCKY 3";
					UnityEngine.Object.Instantiate(this.HudTrophyPref, new Vector3(0.5f, 0.1f, 160), Quaternion.identity);
				}
			}
			else if (this.SlotAnum == 3)
			{
				// The bow is power 2, or 3 beside the wings, as ItemPickScript grants it.
				if (GameInit.CharPower == 0)
				{
					GameInit.CharPower = 2;
				}
				else if (GameInit.CharPower == 1)
				{
					GameInit.CharPower = 3;
				}
				UnityEngine.Object.Instantiate(this.PrtcBow, this.transform.position, Quaternion.identity);
			}
			else
			{
				// The wings mirror the bow: 0 becomes 1, 2 becomes 3, and 1 or 3 stay as they are.
				if (GameInit.CharPower == 0)
				{
					GameInit.CharPower = 1;
				}
				else if (GameInit.CharPower == 2)
				{
					GameInit.CharPower = 3;
				}
				UnityEngine.Object.Instantiate(this.PrtcWings, this.transform.position, Quaternion.identity);
			}
		}
		else
		{
			// A loss still falls through to the scene change below.
			this.NoWin.SetActive(true);
		}
		this.StartCoroutine(this.ChangeScene());
	}
	
	public virtual IEnumerator ChangeScene()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("LevelClear");
	}
}
