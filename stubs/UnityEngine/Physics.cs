// Stand-in for the Unity engine's physics: colliders, trigger contacts and a character controller
// that walks on the tops of box colliders.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class ControllerColliderHit
	{
		public Collider collider { get; internal set; }
	}

	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		// Moves the object, but not down through the top of an active, solid box under it.
		public void Move(Vector3 motion)
		{
			Vector3 from = transform.position, to = from + motion;
			BoxCollider ground = null;
			foreach (Component c in Engine.components)
			{
				if (!(c is BoxCollider box) || box.isTrigger || box.destroyed || !box.gameObject.InScene || !box.gameObject.active) continue;
				Vector3 centre = box.transform.position;
				float top = centre.y + box.size.y / 2;
				if (System.Math.Abs(to.x - centre.x) <= box.size.x / 2 && System.Math.Abs(to.z - centre.z) <= box.size.z / 2
					&& from.y >= top - 0.01f && to.y < top)
				{
					to.y = top;
					ground = box;
				}
			}
			transform.position = to;
			isGrounded = ground != null;
			if (isGrounded) Engine.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = ground });
		}
	}
}
