// Stand-in for Unity's UnityEngine.GameObject (Unity does not run here): hierarchy, activation, components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		internal bool keptOnLoad;

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			all.Add(this);
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
			{
				return;
			}
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (!wasActive && activeInHierarchy)
			{
				Wake();
			}
			else if (wasActive && !activeInHierarchy)
			{
				Sleep();
			}
		}

		// Unity's serializer leaves no public array, string or [Serializable] class field null.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type type = field.FieldType;
				if (field.GetValue(component) != null)
				{
					continue;
				}
				if (type == typeof(string))
				{
					field.SetValue(component, string.Empty);
				}
				else if (type.IsArray)
				{
					field.SetValue(component, Array.CreateInstance(type.GetElementType(), 0));
				}
				else if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null)
				{
					field.SetValue(component, Activator.CreateInstance(type));
				}
			}
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null && activeInHierarchy)
			{
				behaviour.Wake();
			}
			return component;
		}

		/// <summary>
		/// Unity counts the Transform as a component, so GetComponent&lt;Transform&gt;() returns
		/// it; here transform stays out of components and that call gives null.
		/// </summary>
		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)(object)component;
				}
			}
			return default(T);
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && (behaviour.Call(methodName, value) || behaviour.Call(methodName)))
				{
					received = true;
				}
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name)
		{
			// Unity's Find also follows a path such as a/b down the hierarchy; here the whole name
			// must match.
			return all.Find(o => o.name == name && o.activeInHierarchy);
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(name);
			copy.activeSelf = activeSelf;
			copy.transform.SetParent(parent, false);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			copies[this] = copy;
			copies[transform] = copy.transform;
			foreach (Component component in components)
			{
				Component clone = (Component)component.Clone();
				copy.components.Add(clone);
				copies[component] = clone;
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(copy.transform, copies);
			}
			return copy;
		}

		internal void Collect<T>(List<T> found, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
			{
				return;
			}
			foreach (Component component in components)
			{
				if (component is T)
				{
					found.Add((T)(object)component);
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Collect(found, includeInactive);
			}
		}

		// Awake (once) and OnEnable for what has just become active in the hierarchy.
		internal void Wake()
		{
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && activeInHierarchy)
				{
					behaviour.Wake();
				}
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.activeInHierarchy)
				{
					child.gameObject.Wake();
				}
			}
		}

		internal void Sleep()
		{
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.awoken && behaviour.enabled)
				{
					behaviour.Call("OnDisable");
				}
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					child.gameObject.Sleep();
				}
			}
		}

		internal void Dispose()
		{
			if (activeInHierarchy)
			{
				Sleep();
			}
			Kill();
			transform.SetParent(null, false);
		}

		void Kill()
		{
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.Kill();
			}
			foreach (Component component in components)
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.awoken)
				{
					behaviour.Call("OnDestroy");
				}
				component.destroyed = true;
			}
			destroyed = true;
			all.Remove(this);
		}
	}
}
