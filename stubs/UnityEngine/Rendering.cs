// Stand-in for the Unity engine: cameras, renderers, materials, shaders and meshes. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3 }

	public class Camera : Behaviour
	{
		public float depth;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		internal float fieldOfView = 60;

		// A perspective camera: a screen point (pixels) at z units in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = position.z * (float)Math.Tan(fieldOfView * Math.PI / 360);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			var local = new Vector3((2 * position.x / Screen.width - 1) * halfWidth, (2 * position.y / Screen.height - 1) * halfHeight, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Material : Object
	{
		public Shader shader;
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Material(string name, Shader shader) { this.name = name; this.shader = shader; }
		public void SetVector(string propertyName, Vector4 vector) => properties[propertyName] = vector;
		public void SetFloat(string propertyName, float value) => properties[propertyName] = value;
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			// Any name gets a shader here, made on first use, unlike Unity, which returns null
			// when no shader of that name is found.
			if (!shaders.TryGetValue(name, out Shader shader) || shader.destroyed)
				shaders[name] = shader = new Shader { name = name };
			return shader;
		}
	}

	public class Mesh : Object { }

	public static class Resources
	{
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> found = Engine.all.FindAll(o => !o.destroyed && type.IsInstanceOfType(o));
			var array = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(array);
			return array;
		}
	}
}
