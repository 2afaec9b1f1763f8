// Stand-in for the Unity engine's objects, components and Transform: only the members that the
// game's scripts call, plus the few that the host's part needs. Not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// An active copy with no parent: name, tag and each component with its field values, the
		// Renderer with a Material of its own. Gives the copy's part of the original's type.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component part in source.components.Where(part => !(part is Transform)))
			{
				Component copied = (Component)part.MemberwiseClone();
				copied.gameObject = copy;
				copy.components.Add(copied);
				if (copied is Renderer)
					((Renderer)copied).material = new Material { color = ((Renderer)part).material.color };
				if (copied is AudioSource)
					((AudioSource)copied).played = new List<AudioClip>();
			}
			return original is GameObject ? copy : copy.components.Find(original.GetType().IsInstanceOfType);
		}

		// The object goes, with its children, at the end of the frame in which t seconds have run.
		public static void Destroy(Object obj, float t = 0)
		{
			((GameObject)obj).destroyTime = Time.time + t;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keptOnLoad = true;
		}

		// The parts of type T on the active objects, in the order the objects were made.
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return GameObject.all.Where(made => made.activeInHierarchy).Select(made => made.GetComponent<T>()).Where(part => part != null).ToArray();
		}
	}

	public class GameObject : Object
	{
		// Every object of the running level, in the order they were made.
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal float destroyTime = float.PositiveInfinity;
		internal bool keptOnLoad;

		public string tag = "Untagged";
		public bool active = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T part = new T();
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(part => part is T);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return all.Where(made => made.tag == tag && made.activeInHierarchy).ToArray();
		}

		// Takes the object and its children out of the level.
		internal void Remove()
		{
			all.Remove(this);
			foreach (Transform child in transform.Cast<Transform>().ToArray())
				child.gameObject.Remove();
			transform.parent = null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	// Position, rotation and scale against the parent; the world values come from the parent chain.
	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.WorldPoint(localPosition); }
			set { localPosition = parent == null ? value : parent.LocalPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		internal Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); } }

		// Setting it keeps the world position and rotation.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform Find(string name)
		{
			return children.Find(child => child.name == name);
		}

		public IEnumerator GetEnumerator()
		{
			return children.GetEnumerator();
		}

		public void Rotate(Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers);
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		Vector3 WorldPoint(Vector3 local)
		{
			Vector3 point = localPosition + localRotation * Vector3.Scale(localScale, local);
			return parent == null ? point : parent.WorldPoint(point);
		}

		Vector3 LocalPoint(Vector3 world)
		{
			Vector3 point = Quaternion.Inverse(localRotation) * ((parent == null ? world : parent.LocalPoint(world)) - localPosition);
			return new Vector3(point.x / localScale.x, point.y / localScale.y, point.z / localScale.z);
		}
	}
}
