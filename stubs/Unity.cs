// Stand-in for the Unity engine (and its Unity Ads service): only the members that the game's
// scripts and the host call. The host does the engine's part: it builds scenes and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		public Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public class MonoBehaviour
	{
		List<IEnumerator> routines = new List<IEnumerator>();

		// Runs to the first yield now; StepCoroutines runs one step more a frame, but a scaled wait
		// waits while time is frozen.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add(routine);
		}

		public void StepCoroutines()
		{
			routines.RemoveAll(r => !(r.Current is WaitForSeconds && Time.timeScale == 0) && !r.MoveNext());
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public class WaitForSecondsRealtime
	{
		public WaitForSecondsRealtime(float seconds) { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		// The key that the host presses for one frame.
		public static KeyCode pressed;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == pressed;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static bool hasQuit;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			SceneManagement.SceneManager.loader(index);
		}

		public static void Quit()
		{
			hasQuit = true;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Set by the host, which builds the scene.
		public static Action<int> loader;
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		// The engine starts the service, so an ad is ready unless a test says it is still loading.
		public static bool ready = true;

		public static bool IsReady()
		{
			return ready;
		}

		public static void Show()
		{
			Debug.Log("Unity Ads: video ad shown");
		}
	}
}
