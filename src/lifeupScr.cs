/*
 * Floats its object upward at 0.8 units per second and destroys it destime seconds after Start;
 * the 1.5 default gives about 1.2 units of rise.
 */
using System;
using UnityEngine;

[Serializable]
public class lifeupScr : MonoBehaviour
{
	public float destime;
	
	public lifeupScr()
	{
		this.destime = 1.5f;
	}
	
	public virtual void Main()
	{
	}
	
	public virtual void Start()
	{
		Destroy(this.gameObject, this.destime);
	}
	
	public virtual void Update()
	{
		UnityEngine.Vector3 position = base.transform.position;
		position.y += 0.8f * Time.deltaTime;
		base.transform.position = position;
	}
}
