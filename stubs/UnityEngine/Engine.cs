// Stand-in for the Unity engine, which can't run here: the part that the host drives. It keeps the
// scene, runs a frame as the engine does, and reports what the game lets the player see and hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> Scene = new List<GameObject>();

		/// <summary>
		/// What the last frame drew: each texture's name or label's text, with its rect.
		/// </summary>
		public static readonly List<(string what, Rect rect)> Drawn = new List<(string what, Rect rect)>();

		/// <summary>
		/// Hears the sounds, URLs, log lines, copies, removals and the quit as they happen.
		/// </summary>
		public static Action<string> Report = text => { };

		public static bool Quit;

		/// <summary>
		/// The mouse in screen pixels from the top left, and whether its button is held; the host sets them.
		/// </summary>
		public static float MouseX, MouseY;

		public static bool MouseHeld;

		internal static bool mousePressed;

		static bool heldBefore;

		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		static readonly List<(Component owner, IEnumerator routine, float at)> routines = new List<(Component owner, IEnumerator routine, float at)>();

		/// <summary>
		/// The key goes down in the next frame.
		/// </summary>
		public static void KeyDown(KeyCode key) => keysDown.Add(key);

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			mousePressed = MouseHeld && !heldBefore;
			heldBefore = MouseHeld;
			Component[] fresh = Live().Where(c => !c.started).ToArray();
			foreach (Component c in fresh)
				Send(c, "Awake");
			foreach (Component c in fresh)
			{
				c.started = true;
				Send(c, "Start");
			}
			Call("Update");
			for (int i = 0; i < routines.Count; i++)
			{
				var (owner, routine, at) = routines[i];
				bool live = Scene.Contains(owner.gameObject);
				if (live && at > Time.time)
					continue;
				routines.RemoveAt(i--);
				if (live)
					Resume(owner, routine);
			}
			Drawn.Clear();
			Call("OnGUI");
			keysDown.Clear();
			foreach (GameObject gone in Scene.Where(g => g.destroyAt <= Time.time).ToArray())
			{
				Scene.Remove(gone);
				gone.destroyed = true;
				gone.components.ForEach(c => c.destroyed = true);
				Report("removed " + gone.name);
			}
		}

		/// <summary>
		/// Calls the method on each of the object's components that has it, as a message from the
		/// engine, an animation event or another script does.
		/// </summary>
		public static void Send(GameObject target, string method, params object[] args)
		{
			foreach (Component c in target.components.ToArray())
				Send(c, method, args);
		}

		static void Send(Component target, string method, params object[] args)
		{
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			target.GetType().GetMethod(method, flags, null, args.Select(a => a.GetType()).ToArray(), null)?.Invoke(target, args);
		}

		static IEnumerable<Component> Live() => Scene.ToArray().SelectMany(g => g.components.ToArray());

		static void Call(string method)
		{
			foreach (Component c in Live().Where(c => c.started))
				Send(c, method);
		}

		/// <summary>
		/// Runs the coroutine to its next yield, and waits out the WaitForSeconds it yields.
		/// </summary>
		internal static void Resume(Component owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}
	}

	public static class Time
	{
		public static float deltaTime;

		public static float time;
	}

	public static class Screen
	{
		public static int width = 1366;

		public static int height = 768;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Application
	{
		public static void Quit()
		{
			Engine.Quit = true;
			Engine.Report("quit");
		}

		/// <summary>
		/// No browser here: the URL is reported.
		/// </summary>
		public static void OpenURL(string url) => Engine.Report("url " + url);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// The max is left out.
		/// </summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	/// <summary>
	/// Keeps its ints in a file in the working directory, read and written at each call.
	/// </summary>
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";

		static Dictionary<string, int> Read() => File.Exists(path)
			? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Read().TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> all = Read();
			all[key] = value;
			File.WriteAllLines(path, all.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll() => File.Delete(path);
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) => Engine.Drawn.Add((image.name, position));

		public static void Label(Rect position, string text, GUIStyle style) => Engine.Drawn.Add((text, position));

		/// <summary>
		/// True while the mouse is held inside the rect.
		/// </summary>
		public static bool RepeatButton(Rect position, string text, GUIStyle style) => Engine.MouseHeld && position.Contains(Engine.MouseX, Engine.MouseY);

		/// <summary>
		/// True in the frame the mouse goes down inside the rect.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style) => Engine.mousePressed && position.Contains(Engine.MouseX, Engine.MouseY);
	}
}
