// Stands in for the engine's scenes: builds the objects that a script's fields point at, calls
// Awake and Start, then runs one frame for each line of input, as the scenes' buttons would.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// The scene's one script. Line, Call and Print all reflect on it, so Load must set it before
	/// any frame runs.
	/// </summary>
	public static MonoBehaviour script;
	public static Dictionary<string, GameObject> objects;
	/// <summary>
	/// Each name is padded with spaces so Fill matches whole names only: " dia_pause " is found,
	/// but a field named dia is not, because " dia " never appears.
	/// </summary>
	const string hidden = " exitDia controlls dia_pause dia_success dia_failed dia_unfinish loading ";

	static void Main()
	{
		Open(1);
		Print();
		for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null; )
			Line(line.Trim());
	}

	public static void Open(int scene)
	{
		// The loader must be set first, since LoadLevel calls it at once to build the scene.
		SceneManager.loader = Load;
		Application.LoadLevel(scene);
	}

	// Scene 1 is the main menu; any other is a level.
	static void Load(int scene)
	{
		objects = new Dictionary<string, GameObject>();
		if (scene == 1)
		{
			MainMenuScript menu = new MainMenuScript();
			menu.buttons = new[] { Make("buttons0", true), Make("buttons1", true), Make("buttons2", true) };
			script = menu;
			Fill();
			// This is built after Fill because it reads the Text and GameObject fields that Fill
			// has just created. Fill sets only single GameObject and Text fields, so the buttons
			// array survives.
			menu.hideAll = new[] { menu.buttons[0], menu.buttons[1], menu.buttons[2], menu.manuText, menu.manutextVS };
		}
		else
		{
			UIScript level = new UIScript();
			level.activeVehicle = new[] { Make("truck0", false), Make("truck1", false) };
			script = level;
			Fill();
			level.hideAll = new[] { level.controlls, level.timebar, level.btn_pause };
		}
		Call("Awake");
		Call("Start");
	}

	static void Fill()
	{
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, Make(f.Name, !hidden.Contains(" " + f.Name + " ")));
			else if (f.FieldType == typeof(Text))
				f.SetValue(script, new Text());
	}

	static GameObject Make(string name, bool shown)
	{
		GameObject g = new GameObject(name);
		g.SetActive(shown);
		// A repeated name replaces the earlier entry, so only the last object with that name is
		// printed.
		return objects[name] = g;
	}

	static void Call(string name)
	{
		// Only non-public instance methods are found. A public or absent method gives null, and
		// Invoke then throws.
		script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
	}

	// Escape presses the key for one frame; any other word is a button's method.
	public static void Line(string word)
	{
		// DeclaredOnly keeps inherited public methods such as StartCoroutine from being run as
		// buttons.
		MethodInfo button = script.GetType().GetMethod(word, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
		if (word == "Escape")
			Input.pressed = KeyCode.Escape;
		else if (button == null)
			Console.WriteLine("no button " + word);
		else
			button.Invoke(script, null);
		// Update sees the pressed key, then coroutines step. The key is cleared afterwards so it
		// lasts one frame.
		Call("Update");
		script.StepCoroutines();
		Input.pressed = KeyCode.None;
		Print();
	}

	static void Print()
	{
		string line = "scene " + Application.loadedLevel + " time " + Time.timeScale + " volume " + AudioListener.volume + " active:";
		foreach (GameObject g in objects.Values)
			if (g.activeSelf)
				line += " " + g.name + (g.transform.position.Equals(new Vector3()) ? "" : "(" + g.transform.position.x + "," + g.transform.position.y + ")");
		if (script is UIScript level)
			line += " | success " + level.scoreSuccess.text + " total " + level.TotalScorSucces.text + " unlocked " + PlayerPrefs.GetInt("unlockedLevels");
		Console.WriteLine(line);
	}
}
