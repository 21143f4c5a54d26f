// Stand-in for the Unity 4 engine's objects, which is not rebuilt here: only the members that the scripts
// call, and AddComponent for the host that builds the levels. It draws nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Copies a GameObject with its scripts, their fields, its position and its colour into the live scene.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject) original;
			GameObject copy = new GameObject();
			copy.transform.position = source.transform.position;
			if (source.renderer != null)
				copy.AddRenderer(source.renderer.material.color);
			foreach (Component component in source.components)
			{
				Component clone = (Component) component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour)
					((MonoBehaviour) clone).started = false;
				copy.components.Add(clone);
			}
			return copy;
		}

		/// <summary>
		/// Removes the object from the scene at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add(obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public Renderer renderer { get; private set; }

		public GameObject() : this(true)
		{
		}

		internal GameObject(bool live)
		{
			transform = new Transform();
			transform.gameObject = this;
			if (live)
				Engine.scene.Add(this);
		}

		internal void AddRenderer(Color color)
		{
			renderer = new Renderer();
			renderer.gameObject = this;
			renderer.material.color = color;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T) AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds the component after those that its RequireComponent attributes name and it lacks.
		/// </summary>
		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Exists(required.m_Type0.IsInstanceOfType))
					AddComponent(required.m_Type0);
			Component component = (Component) Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }

		/// <summary>
		/// Moves by the given amounts; with no rotation, local and world space are the same.
		/// </summary>
		public void Translate(float x, float y, float z)
		{
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public class Material
	{
		public Color color { get; set; }
	}

	public class CharacterController : Component
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
