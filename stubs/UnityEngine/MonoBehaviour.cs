// Stand-in for Unity's UnityEngine.MonoBehaviour (Unity does not run here): the engine's messages, by
// name as Unity sends them, and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		static Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();

		internal static List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

		internal bool awoken;

		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Step(this, routine);
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add((owner, routine, Time.time + (wait != null ? wait.seconds : 0)));
			}
		}

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
			if (enabled && gameObject.activeInHierarchy)
			{
				Call("OnEnable");
			}
		}

		// Calls the method of that name (of any access, on this class or a base) that takes these arguments.
		internal bool Call(string method, params object[] args)
		{
			var key = (GetType(), method, args.Length);
			MethodInfo found;
			if (!s_methods.TryGetValue(key, out found))
			{
				for (Type type = GetType(); found == null && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					foreach (MethodInfo candidate in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (candidate.Name == method && candidate.GetParameters().Length == args.Length)
						{
							found = candidate;
						}
					}
				}
				s_methods[key] = found;
			}
			if (found == null)
			{
				return false;
			}
			found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}
}
