/*
 * Spins its object about the local z axis at 100 degrees per second, but only while a camera sees
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class heart : MonoBehaviour
{
	public virtual void OnBecameVisible()
	{
		enabled = true;
	}

	public virtual void OnBecameInvisible()
	{
		enabled = false;
	}

	public virtual void Update()
	{
		transform.Rotate(0, 0, -Time.deltaTime * 100);
	}
}
