// Stand-in for Unity's UnityEngine.Object (Unity does not run here): names, liveness, cloning, lookup.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		public static Object Instantiate(Object original)
		{
			// Unity also clones assets such as a Material; here anything but a GameObject or
			// Component fails the cast.
			Transform source = (original as GameObject ?? ((Component)original).gameObject).transform;
			return Instantiate(original, source.position, source.rotation);
		}

		// Copies the whole hierarchy; fields that referred into the original point at the copies.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject clone = source.Copy(null, copies);
			foreach (Object copy in copies.Values)
			{
				if (copy is Component && !(copy is Transform))
				{
					Remap(copy, copies);
				}
			}
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			if (clone.activeSelf)
			{
				clone.Wake();
			}
			return copies[original];
		}

		internal Object Clone()
		{
			// Unity copies only serialized fields; this copies every field, private state too.
			Object copy = (Object)MemberwiseClone();
			MonoBehaviour behaviour = copy as MonoBehaviour;
			if (behaviour != null)
			{
				behaviour.awoken = behaviour.started = false;
			}
			return copy;
		}

		static void Remap(Object target, Dictionary<Object, Object> copies)
		{
			for (Type type = target.GetType(); type != typeof(Object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(target);
					Object[] list = value as Object[];
					Object copy;
					if (value is Object && copies.TryGetValue((Object)value, out copy))
					{
						field.SetValue(target, copy);
					}
					else if (list != null)
					{
						Array copied = (Array)list.Clone();
						for (int i = 0; i < list.Length; i++)
						{
							if (list[i] != null && copies.TryGetValue(list[i], out copy))
							{
								copied.SetValue(copy, i);
							}
						}
						field.SetValue(target, copied);
					}
				}
			}
		}

		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject)
			{
				// Unity destroys at the end of the frame and also removes components; here only a
				// GameObject goes, at once.
				gameObject.Dispose();
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).keptOnLoad = true;
		}

		// Only objects that are active in the hierarchy; the array's element type is the given type.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in GameObject.all)
			{
				if (gameObject.activeInHierarchy)
				{
					if (type.IsInstanceOfType(gameObject))
					{
						found.Add(gameObject);
					}
					found.AddRange(gameObject.components.FindAll(type.IsInstanceOfType));
				}
			}
			Array result = Array.CreateInstance(type, found.Count);
			Array.Copy(found.ToArray(), result, found.Count);
			return (Object[])result;
		}
	}
}
