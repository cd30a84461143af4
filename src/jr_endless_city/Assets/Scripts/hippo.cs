/*
 * Loops the "idle2" animation from Start, and enables this component only while a camera sees its
 * renderer.
 */
using System;
using UnityEngine;

[Serializable]
public class hippo : MonoBehaviour
{
	public virtual void OnBecameVisible()
	{
		enabled = true;
	}

	public virtual void OnBecameInvisible()
	{
		enabled = false;
	}

	public virtual void Start()
	{
		animation.wrapMode = WrapMode.Loop;
		animation.Play("idle2");
	}
}
