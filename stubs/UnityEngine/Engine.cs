// Stand-in for the Unity engine's player loop: the start and the tests call Engine.Step()
// for each frame. Scripts get their messages by name, as Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<Object> all = new List<Object>();
		internal static List<GameObject> gameObjects = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Object> toDestroy = new List<Object>();
		internal static int frame;
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		// Empties the scene, for a fresh start.
		public static void Reset()
		{
			all.Clear(); gameObjects.Clear(); components.Clear(); coroutines.Clear(); toDestroy.Clear();
			frame = 0;
			Time.now = 0;
			LeanTween.tweens.Clear();
			AudioListener.volume = 1;
		}

		// Marks an object and its children as an asset (a prefab): not in the scene, its scripts do not run.
		public static void MakeAsset(GameObject go)
		{
			go.isAsset = true;
			foreach (Transform child in go.transform.children) MakeAsset(child.gameObject);
		}

		// One frame: Awake and Start for new scripts, Update, coroutines, tweens, animations, then destroyed objects go.
		public static void Step()
		{
			frame++;
			Time.now = frame / 60.0;
			List<MonoBehaviour> fresh;
			while ((fresh = components.FindAll(c => c is MonoBehaviour b && !b.started && Runs(b, false)).ConvertAll(c => (MonoBehaviour)c)).Count > 0)
			{
				foreach (MonoBehaviour b in fresh)
					if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
				bool startedAny = false;
				foreach (MonoBehaviour b in fresh)
				{
					if (!b.visible) { b.visible = true; Call(b, "OnBecameVisible"); }
					if (b.enabled && !b.started) { b.started = true; startedAny = true; Call(b, "Start"); }
				}
				if (!startedAny) break;
			}
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && b.started && Runs(b, true)) Call(b, "Update");
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.done && co.owner != null && frame >= co.wakeFrame && Time.now >= co.wakeTime - 1e-4) Resume(co);
			coroutines.RemoveAll(co => co.done || co.owner == null);
			LeanTween.update(Time.deltaTime);
			foreach (Component c in components.ToArray())
				if (c is Animation a && Runs(a, true)) a.Tick(Time.deltaTime);
			foreach (Object o in toDestroy.ToArray()) Remove(o);
			toDestroy.Clear();
			all.RemoveAll(o => o.destroyed);
			gameObjects.RemoveAll(o => o.destroyed);
			components.RemoveAll(o => o.destroyed);
		}

		// The physics engine's part when two objects touch: OnTriggerEnter to the scripts of each, with the other's collider.
		public static void Touch(GameObject a, GameObject b)
		{
			Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
			Send(a, "OnTriggerEnter", colliderB);
			Send(b, "OnTriggerEnter", colliderA);
		}

		// Calls the method on every script of the object; true when one of them has it.
		internal static bool Send(GameObject go, string name, params object[] args)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour b && Call(b, name, args)) received = true;
			return received;
		}

		static bool Runs(Behaviour b, bool needEnabled) => !b.destroyed && b.gameObject.InScene && b.gameObject.active && (b.enabled || !needEnabled);

		static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is GameObject go)
			{
				go.transform.parent = null;
				foreach (Component c in go.components) c.destroyed = true;
				foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Resume(co);
			return co;
		}

		static void Resume(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext()) { co.done = true; return; }
			}
			catch (Exception e) { co.done = true; Report(e, co.owner, "coroutine"); return; }
			co.wakeFrame = frame + 1;
			co.wakeTime = co.routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
		}

		// Calls a script's method by name, public or not; a method that returns IEnumerator runs as a coroutine.
		internal static bool Call(MonoBehaviour b, string name, params object[] args)
		{
			if (!methods.TryGetValue((b.GetType(), name), out MethodInfo[] found))
				methods[(b.GetType(), name)] = found = Array.FindAll(b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), m => m.Name == name);
			MethodInfo method = Array.Find(found, m => m.GetParameters().Length == args.Length) ?? Array.Find(found, m => m.GetParameters().Length == 0);
			if (method == null) return false;
			try
			{
				object result = method.Invoke(b, method.GetParameters().Length == 0 ? null : args);
				if (result is IEnumerator routine) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e) { Report(e.InnerException, b, name); }
			return true;
		}

		static void Report(Exception e, MonoBehaviour b, string where)
		{
			Console.WriteLine("Exception in " + b.GetType().Name + "." + where + ": " + e.GetType().Name + ": " + e.Message.Replace('\n', ' ') + " at " + (e.StackTrace ?? "").Trim().Split('\n')[0].Trim());
		}

		// Copies an object, its children and their components with their fields (Instantiate).
		internal static GameObject Clone(GameObject original, Transform parent)
		{
			var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				Component made = copy.AddComponent(c.GetType());
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(made, f.GetValue(c) is Array array ? array.Clone() : f.GetValue(c));
			}
			foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform);
			return copy;
		}
	}
}
