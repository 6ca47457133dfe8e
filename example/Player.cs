// Does the engine's part: creates each level's script, gives it blank placeholder textures and runs
// its frames, one a line of standard input: esc, tap X Y, hold X Y, or an empty line.
using System;
using System.Reflection;
using UnityEngine;

public class Player {
	static readonly Type[] levels = { typeof(Menu), typeof(GameGUI) };
	public static MonoBehaviour script;

	public static void Main () {
		Application.quit = false;
		Load(0);
		for (string line; !Application.quit && (line = Console.ReadLine()) != null; )
			Frame(line);
	}

	public static void Load (int level) {
		Application.levelToLoad = -1;
		script = (MonoBehaviour)Activator.CreateInstance(levels[level]);
		foreach (FieldInfo field in levels[level].GetFields()) {
			if (field.FieldType == typeof(Texture2D))
				field.SetValue(script, new Texture2D { name = field.Name });
			if (field.FieldType == typeof(GUISkin))
				field.SetValue(script, new GUISkin { customStyles = new[] { new GUIStyle() } });
		}
		Call("Start");
	}

	public static void Frame (string line) {
		string[] word = line.Split(' ');
		Input.escape = word[0] == "esc";
		Input.touches = word[0] == "tap" || word[0] == "hold"
			? new[] { new Touch { phase = word[0] == "tap" ? TouchPhase.Began : TouchPhase.Stationary, position = new Vector2(float.Parse(word[1]), float.Parse(word[2])) } }
			: new Touch[0];
		Call("FixedUpdate");
		Call("Update");
		Call("OnGUI");
		if (script is GameGUI)
			Console.WriteLine("Vertical " + GameGUI.Vertical);
		if (Application.levelToLoad >= 0)
			Load(Application.levelToLoad);
	}

	static void Call (string name) {
		MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if (method != null)
			method.Invoke(script, null);
	}
}
