/*
 * Plays the button's sound, waits 0.2 seconds so it can start, then opens the Website address;
 * mouse release and OnClick behave the same.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BtnWebsite : MonoBehaviour
{
	public string Website = "http://";

	public virtual void OnMouseUp()
	{
		audio.Play();
		StartCoroutine_Auto(openlink());
	}

	public virtual void OnClick()
	{
		audio.Play();
		StartCoroutine_Auto(openlink());
	}

	public virtual IEnumerator openlink()
	{
		yield return new WaitForSeconds(0.2f);
		Application.OpenURL(Website);
	}

	public virtual void Main()
	{
	}
}
