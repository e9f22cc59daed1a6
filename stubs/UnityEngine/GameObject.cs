// Stand-in for the Unity engine, not Unity itself: the scene's objects and components, with just
// the members that the scripts in src/ and the example call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return gameObject.components.OfType<T>().ToArray();
		}

		/// <summary>
		/// This object's components of type T, then those of every object below it.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>(GetComponents<T>());
			foreach (GameObject child in GameObject.all.Where(o => o.transform.parent == transform))
			{
				found.AddRange(child.transform.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class GameObject : Object
	{
		// Every object and every component, in creation order.
		internal static List<GameObject> all = new List<GameObject>();
		internal static List<Component> allComponents = new List<Component>();

		internal List<Component> components = new List<Component>();

		public string tag;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			allComponents.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return all.Find(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return all.FindAll(o => o.tag == tag).ToArray();
		}
	}
}
