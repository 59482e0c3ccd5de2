// Stand-in for the Unity engine, which is not rebuilt: only the members that the scripts, example and tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object;

	public class MonoBehaviour : Component
	{
		// Calls the component's own OnEnable or OnDisable, as the engine does.
		public bool enabled
		{
			// Each set calls the method, even when the state is unchanged, and there is no getter;
			// Unity calls OnEnable or OnDisable only on a change.
			set => GetType().GetMethod(value ? "OnEnable" : "OnDisable", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new();

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			foreach (Type type in types)
			{
				components.Add((Component)Activator.CreateInstance(type));
				components[^1].name = name;
			}
		}

		/// <summary>
		/// Null here unless a Transform type was listed; in Unity every GameObject has one.
		/// </summary>
		public Transform transform => GetComponent<Transform>();

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			components.Add(new T());
			return (T)components[^1];
		}
	}

	public class Transform : Component, IEnumerable
	{
		private readonly List<Transform> children = new();

		public void SetParent(Transform parent, bool worldPositionStays) => parent.children.Add(this);

		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class RectTransform : Transform;

	public class Sprite : Object;

	public struct Color
	{
		public float r, g, b, a;
	}

	public static class Debug
	{
		public static void LogError(object message, Object context) => Console.Error.WriteLine(message);
	}

	public class SerializeField : Attribute;

	public class MinAttribute(float min) : Attribute;

	public class HeaderAttribute(string header) : Attribute;

	public class TooltipAttribute(string tooltip) : Attribute;

	public class CreateAssetMenuAttribute : Attribute
	{
		public string fileName, menuName;
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public Color color;
		public bool preserveAspect, raycastTarget;
	}

	public class LayoutElement : Component
	{
		public float preferredWidth, preferredHeight;
	}

	public class Text : Component
	{
		public string text;
	}
}
