using System;
using UnityEngine;

/// <summary>
/// Every hook here is empty, so attaching this component has no effect.
/// </summary>
[Serializable]
public class UnlckTrphy10 : MonoBehaviour
{
	public virtual void Main()
	{
	}
	
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
