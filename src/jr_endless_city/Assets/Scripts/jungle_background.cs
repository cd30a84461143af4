/*
 * Scrolls a background piece at direction units per second while the game is playing, and wraps it
 * back along z.
 */
using System;
using UnityEngine;

[Serializable]
public class jungle_background : MonoBehaviour
{
	public int direction;

	public jungle_background()
	{
		direction = 100;
	}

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
		if (Global.GameMode == Global.PLAYING)
		{
			transform.Translate(Vector3.left * Time.deltaTime * direction);
			// Once z drops below -100, it jumps back to 40, so the piece loops over 140 units.
			if (!(transform.position.z >= -100))
			{
				Vector3 position = transform.position;
				position.z = 40;
				transform.position = position;
			}
		}
	}
}
