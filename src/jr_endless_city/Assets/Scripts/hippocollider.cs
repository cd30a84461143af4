/*
 * Sets the shared Global.Bounce flag and logs a message whenever an object tagged "Player" enters
 * this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class hippocollider : MonoBehaviour
{
	public virtual void OnBecameVisible()
	{
		enabled = true;
	}

	public virtual void OnBecameInvisible()
	{
		enabled = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			Debug.Log("Touched Hippo!");
			Global.Bounce = true;
		}
	}
}
