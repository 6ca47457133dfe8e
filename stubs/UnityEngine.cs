// Stand-in for the Unity engine, which is not rebuilt: only the members that the game's scripts call,
// showing on the console what the engine would draw or do. example/Player.cs feeds it each frame.
using System;
using System.Collections;

namespace UnityEngine {
	public class MonoBehaviour {
		public static void print(object message) { Console.WriteLine(message); }
		// Runs the routine up to its first yield at once.
		public void StartCoroutine(IEnumerator routine) { routine.MoveNext(); }
	}

	public class Texture { public string name; }
	public class Texture2D : Texture { }
	public class GUIStyle { }
	public class GUISkin { public GUIStyle[] customStyles; }
	public class WaitForSeconds { public WaitForSeconds(float seconds) { } }

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 480 here, whereas Unity reports the real display size.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	public enum TouchPhase { Began, Stationary }
	public struct Touch { public TouchPhase phase; public Vector2 position; }
	public enum KeyCode { Escape }

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static bool escape;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escape; }
	}

	public static class GUI {
		public static void DrawTexture(Rect position, Texture image) { Console.WriteLine("DrawTexture " + image.name); }
		public static bool Button(Rect position, Texture image, GUIStyle style) {
			Console.WriteLine("Button " + image.name);
			// True as soon as a touch begins inside the rect, whereas Unity's GUI.Button reports a
			// finished click.
			return Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began && position.Contains(Input.GetTouch(0).position);
		}
	}

	public static class Application {
		public static int levelToLoad = -1;
		public static bool quit;
		public static void LoadLevel(int index) { Console.WriteLine("LoadLevel " + index); levelToLoad = index; }
		public static void Quit() { Console.WriteLine("Quit"); quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public enum AndroidActivityIndicatorStyle { Small }

	public static class Handheld {
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Console.WriteLine("SetActivityIndicatorStyle " + style); }
		public static void StartActivityIndicator() { Console.WriteLine("StartActivityIndicator"); }
	}

	public class WWW {
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}
}
