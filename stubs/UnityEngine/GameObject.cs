// Stands in for the Unity engine: the scene's objects and their components, kept in memory so that a host can run them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		// The objects of the loaded scene, in the order they were made. The host runs them, and clears
		// the list before it builds another scene.
		public static List<GameObject> scene = new List<GameObject>();

		public string name = string.Empty;
		public string tag = "Untagged";
		public List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject()
		{
			scene.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T found)
					return found;
			}
			return null;
		}

		// Only active objects are found, as in the engine.
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.FindAll(go => go.activeSelf && go.tag == tag).ToArray();
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class Light : Component
	{
		public bool enabled = true;
	}
}
