/*
 * Publishes BlockSwipe, a shared flag that is true while the settings menu's local y is at or
 * above -60; BtnWorldSel reads it to ignore presses.
 */
using System;
using UnityEngine;

[Serializable]
public class BtnSettings : MonoBehaviour
{
	[NonSerialized]
	public static bool BlockSwipe;

	public GameObject settingsmenu;

	public virtual void Start()
	{
		BlockSwipe = false;
	}

	public virtual void Update()
	{
		if (settingsmenu.transform.localPosition.y >= -60)
		{
			BlockSwipe = true;
			return;
		}
		BlockSwipe = false;
	}

	public virtual void Main()
	{
	}
}
