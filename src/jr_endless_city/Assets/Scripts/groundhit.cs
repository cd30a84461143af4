/*
 * Decides whether the character is standing on walkable ground by setting the shared
 * Global.Grounded flag on each CharacterController collision. The decision rests only on the exact
 * name of the object that was hit.
 */
using System;
using UnityEngine;

[Serializable]
public class groundhit : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		// Each hit clears the flag before checking names, so when several hits arrive in one move
		// the last one decides. For example, hitting "plank" and then an unlisted wall leaves
		// Grounded false.
		Global.Grounded = false;
		// Names are compared by exact, case-sensitive string equality, and any name not listed
		// below counts as not grounded.
		if (hit.collider.gameObject.name == "floorhigh")
		{
			Global.Grounded = true;
		}
		if (hit.collider.gameObject.name == "under_bridge_up")
		{
			Global.Grounded = true;
		}
		if (hit.collider.gameObject.name == "under_bridge_down")
		{
			Global.Grounded = true;
		}
		if (hit.collider.gameObject.name == "under_bridge_middle")
		{
			Global.Grounded = true;
		}
		if (hit.collider.gameObject.name == "collider_bamboo_floor")
		{
			Global.Grounded = true;
		}
		if (hit.collider.gameObject.name == "weaponstand")
		{
			Global.Grounded = true;
		}
		if (hit.collider.gameObject.name == "plank")
		{
			Global.Grounded = true;
		}
		if (hit.collider.gameObject.name == "stairs")
		{
			Global.Grounded = true;
		}
		if (hit.collider.gameObject.name == "collider_bamboo_ramp")
		{
			Global.Grounded = true;
		}
		if (hit.collider.gameObject.name == "Collider")
		{
			Global.Grounded = true;
		}
		if (hit.collider.gameObject.name == "Elephant")
		{
			Global.Grounded = true;
		}
	}
}
