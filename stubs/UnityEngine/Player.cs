// Stand-in for the Unity player and the engine's static services (Time, Screen, Input, GUI, Application,
// PlayerPrefs, Resources, Shader, Debug): only what the game's scripts and their host call.
// The host (Player.scenes, Player.Frame, Input.Press/Release, Screen sizes, SendMessage) plays the device's part.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>The build order: scene names by build index.</summary>
		public static string[] scenes = new string[0];
		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;

		/// <summary>One frame: Start, Update, one OnGUI pass, then Destroy calls and a pending LoadLevel.</summary>
		public static void Frame ()
		{
			foreach (MonoBehaviour behaviour in Running())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in Running().Where(b => b.started)) behaviour.Call("Update");
			GUI.drawn.Clear();
			foreach (MonoBehaviour behaviour in Running().Where(b => b.started)) behaviour.Call("OnGUI");
			Object.DestroyPending();
			Application.LoadPending();
			Input.EndFrame();
		}

		static List<MonoBehaviour> Running () => MonoBehaviour.all.Where(b => b.enabled && b.gameObject.activeInHierarchy).ToList();
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>Frames are 1/60 s.</summary>
		public static float deltaTime => timeScale / 60f;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		/// <summary>Pixels, y up from the bottom of the screen.</summary>
		public static Vector3 mousePosition;
		public static Vector3 acceleration;

		/// <summary>Unity key names ("space", "left", "escape", "1"); mouse button 0 is "mouse 0".</summary>
		public static void Press (string key) { if (held.Add(key)) down.Add(key); }

		public static void Release (string key) { if (held.Remove(key)) up.Add(key); }

		public static bool GetKey (string name) => held.Contains(name);
		public static bool GetKeyDown (string name) => down.Contains(name);
		public static bool GetKeyUp (string name) => up.Contains(name);
		public static bool GetMouseButton (int button) => GetKey("mouse " + button);
		public static bool GetMouseButtonDown (int button) => GetKeyDown("mouse " + button);
		public static bool GetMouseButtonUp (int button) => GetKeyUp("mouse " + button);

		public static float GetAxis (string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

		internal static void EndFrame ()
		{
			down.Clear();
			up.Clear();
		}
	}

	/// <summary>Immediate mode: drawn keeps what the last pass drew, with the texture's or label's name.</summary>
	public static class GUI
	{
		public static readonly List<(Rect rect, string name)> drawn = new List<(Rect, string)>();

		public static void DrawTexture (Rect position, Texture image) { drawn.Add((position, image?.name)); }

		/// <summary>True in the frame in which mouse button 0 is released inside position.</summary>
		public static bool Button (Rect position, string text) => Draw(position, text) && Input.GetMouseButtonUp(0);

		public static bool Button (Rect position, Texture image, string style) => Draw(position, image?.name) && Input.GetMouseButtonUp(0);

		/// <summary>True on each frame mouse button 0 is held inside position.</summary>
		public static bool RepeatButton (Rect position, Texture image, string style) => Draw(position, image?.name) && Input.GetMouseButton(0);

		static bool Draw (Rect position, string name)
		{
			drawn.Add((position, name));
			return position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}
	}

	public static class Application
	{
		static string pending;
		public static string loadedLevelName { get; private set; } = "";
		public static int loadedLevel => Array.IndexOf(Player.scenes, loadedLevelName);

		/// <summary>Carried out at the end of the frame: every object of the scene is removed.</summary>
		public static void LoadLevel (string name) { pending = name; }

		public static void LoadLevel (int index) { pending = Player.scenes[index]; }

		public static void Quit () { Player.quit = true; }

		internal static void LoadPending ()
		{
			if (pending == null) return;
			foreach (GameObject o in GameObject.scene.ToList()) o.Remove();
			loadedLevelName = pending;
			pending = null;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear(); }
	}

	public static class Resources
	{
		/// <summary>The art and prefabs are not in the repository: a blank placeholder named after the path.</summary>
		public static Object Load (string path, Type systemTypeInstance)
		{
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}

		/// <summary>A prefab: a GameObject that is not part of the scene.</summary>
		public static Object Load (string path) => new GameObject(path, false);
	}

	public static class Shader
	{
		static readonly Dictionary<string, object> globals = new Dictionary<string, object>();

		public static void SetGlobalFloat (string name, float value) { globals[name] = value; }
		public static void SetGlobalTexture (string name, Texture value) { globals[name] = value; }
		public static float GetGlobalFloat (string name) => globals.TryGetValue(name, out object value) ? (float)value : 0;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}
}
