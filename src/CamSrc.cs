/*
 * Component with no behaviour; its only member is an empty Main.
 */
using System;
using UnityEngine;

[Serializable]
public class CamSrc : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
