// Stand-in for the Unity engine's objects: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform, in the one scene that the engine holds. World positions only.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Gone t seconds later; asked again, the earliest time stands.
		public static void Destroy(Object obj, float t)
		{
			var go = (GameObject)obj;
			float at = Engine.time + t;
			if (!Engine.dying.TryGetValue(go, out var earlier) || at < earlier)
				Engine.dying[go] = at;
		}

		// A new active object with copies of the original's components.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = (GameObject)original;
			var copy = new GameObject(from.name) { tag = from.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in from.components.Skip(1)) // all but the Transform, which the copy has
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool gone;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		// The identity is the only rotation here, so an object's own axes are the world's.
		public Vector3 forward { get { return Vector3.forward; } }

		public void Translate(Vector3 translation) { position = position + translation; }

		public Transform FindChild(string name)
		{
			var child = GameObject.scene.FirstOrDefault(g => g.transform.parent == this && g.name == name);
			return child == null ? null : child.transform;
		}
	}
}
