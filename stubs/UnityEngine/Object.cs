// Stand-in for the Unity engine: objects, game objects, components and behaviours.
// Unity is not rebuilt; this keeps the scene's objects so that the game's scripts run.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public Object() { Engine.all.Add(this); }

		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a game object can be cloned in this stub, since any other Object fails the
			// cast, unlike Unity, which also clones a component with its game object and returns
			// the copied component.
			GameObject clone = Engine.Clone((GameObject)original, null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		// Gone at the end of the frame, as in Unity.
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.toDestroy.Add(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		internal bool isAsset;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			Engine.gameObjects.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public Animation animation => GetComponent<Animation>();
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.components.Add(component);
			return component;
		}

		// Calls the method on every script of the object; a coroutine method is started as one.
		public void SendMessage(string methodName, object value = null)
		{
			if (!Engine.Send(this, methodName, value == null ? new object[0] : new[] { value })) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.gameObjects.Find(g => g.InScene && g.active && g.name == name);
		/// <summary>
		/// A tag that is not defined gives null here and an empty array below, unlike Unity, which
		/// throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.gameObjects.Find(g => g.InScene && g.active && g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.gameObjects.FindAll(g => g.InScene && g.active && g.tag == tag).ToArray();

		internal bool InScene => !isAsset && !destroyed;
	}

	public class Component : Object
	{
		[NonSerialized] public GameObject gameObject;

		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public Renderer renderer => gameObject.renderer;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, visible, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int wakeFrame;
		internal double wakeTime;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
