// Stand-in for Unity's UnityEngine.Application (Unity does not run here). Beyond Unity's surface:
// RunFrame runs one frame, and LoadLevel asks levelLoader (set by the host) to build the level.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string s_persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ski");

		public static Action<int> levelLoader;

		public static string persistentDataPath
		{
			get
			{
				Directory.CreateDirectory(s_persistentDataPath);
				return s_persistentDataPath;
			}
			set { s_persistentDataPath = value; }
		}

		public static string streamingAssetsPath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
		}

		public static void Quit()
		{
			Debug.Log("[application] quit");
		}

		public static void OpenURL(string url)
		{
			Debug.Log("[application] open " + url);
		}

		// Destroys what DontDestroyOnLoad did not keep, then has the host build the level.
		public static void LoadLevel(int index)
		{
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				if (gameObject.transform.parent == null && !gameObject.keptOnLoad)
				{
					Object.Destroy(gameObject);
				}
			}
			levelLoader(index);
		}

		// One frame: Start before a behaviour's first Update, then Update, then the coroutines whose wait is over.
		public static void RunFrame()
		{
			Time.frameCount++;
			var waiting = MonoBehaviour.routines.ToArray();
			var behaviours = Object.FindObjectsOfType(typeof(MonoBehaviour));
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy && !behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy && behaviour.started)
				{
					behaviour.Call("Update");
				}
			}
			foreach (var waited in waiting)
			{
				if (waited.wake <= Time.time)
				{
					MonoBehaviour.routines.Remove(waited);
					if (waited.owner && waited.owner.gameObject.activeInHierarchy)
					{
						MonoBehaviour.Step(waited.owner, waited.routine);
					}
				}
			}
		}
	}
}
