// Stand-in for the Unity engine (UnityEngine): the frame loop that the host drives, input, the
// screen, levels, downloads, the log, and a renderer that only keeps what the last frame drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine: its scene, its frames and where it prints.
	/// </summary>
	public static class Host
	{
		public const int framesPerSecond = 50;
		public static TextWriter Out = Console.Out;
		/// <summary>Builds the scene of a level, given its number or name.</summary>
		public static Action<object> Loader;
		/// <summary>The time of the frame running, or of the last one run: a float sum of frame times, as a device's clock.</summary>
		public static float time;
		public static bool quit;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static List<string> drawn = new List<string>();
		public static List<string> lastDrawn = drawn;
		internal static object request;
		internal static AsyncOperation loading;

		public static List<T> All<T>() where T : Component
		{
			return objects.SelectMany(gameObject => gameObject.components.OfType<T>()).ToList();
		}

		/// <summary>
		/// One frame: Start where due, then FixedUpdate, Update, coroutines, OnRenderObject and
		/// OnGUI of the enabled scripts; a level asked for loads at its end.
		/// </summary>
		public static void Frame()
		{
			time += Time.deltaTime;
			drawn = new List<string>();
			List<MonoBehaviour> behaviours = All<MonoBehaviour>();
			foreach (MonoBehaviour behaviour in behaviours.FindAll(behaviour => behaviour.enabled && !behaviour.started))
			{
				behaviour.started = true;
				IEnumerator routine = behaviour.Call("Start") as IEnumerator;
				if (routine != null)
				{
					behaviour.StartCoroutine(routine);
				}
			}
			foreach (string message in new[] { "FixedUpdate", "Update", "coroutines", "OnRenderObject", "OnGUI" })
			{
				foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => behaviour.enabled))
				{
					if (message == "coroutines")
					{
						behaviour.RunCoroutines();
					}
					else
					{
						behaviour.Call(message);
					}
				}
			}
			lastDrawn = drawn;
			Input.touches = new Touch[0];
			if (request != null)
			{
				Load();
			}
		}

		/// <summary>
		/// Replaces the scene with the level asked for through Application.
		/// </summary>
		public static void Load()
		{
			object level = request;
			request = null;
			objects.Clear();
			Loader(level);
			if (loading != null)
			{
				loading.isDone = true;
			}
		}

		internal static void Draw(string kind, Texture image, Rect position)
		{
			if (image)
			{
				drawn.Add(kind + " " + image.name + " " + position);
			}
		}
	}

	public static class Time
	{
		public static float time { get { return Host.time; } }
		public static float deltaTime { get { return 1f / Host.framesPerSecond; } }
	}

	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		/// <summary>Set by the host for one frame.</summary>
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public class AsyncOperation
	{
		public bool isDone;
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Host.request = index;
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			Host.request = levelName;
			return Host.loading = new AsyncOperation();
		}

		public static void OpenURL(string url)
		{
			Host.Out.WriteLine("URL opened: " + url);
		}

		public static void Quit()
		{
			Host.quit = true;
			Host.Out.WriteLine("quit");
		}
	}

	/// <summary>
	/// Fetches its URL with a real HTTP GET before the coroutine that yields it goes on.
	/// </summary>
	public class WWW
	{
		public string error;
		public Texture2D texture;

		public WWW(string url)
		{
			try
			{
				using (HttpClient client = new HttpClient())
				{
					texture = new Texture2D { name = url, bytes = client.GetByteArrayAsync(url).Result };
				}
			}
			catch (AggregateException e)
			{
				error = e.InnerException.Message;
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Out.WriteLine(message);
		}
	}

	public enum ScaleMode { StretchToFill }

	public class GUIStyle
	{
		public static readonly GUIStyle none = new GUIStyle();
	}

	/// <summary>
	/// Rects are in GUI coordinates, from the top left; touches from the bottom left.
	/// </summary>
	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Host.Draw("texture", image, position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Host.Draw("button", image, position);
			if (Input.touchCount == 0)
			{
				return false;
			}
			Vector2 touch = Input.GetTouch(0).position;
			return touch.x >= position.x && touch.x < position.x + position.width
				&& Screen.height - touch.y >= position.y && Screen.height - touch.y < position.y + position.height;
		}

		public static void Label(Rect position, Texture image)
		{
			Host.Draw("label", image, position);
		}
	}

	/// <summary>
	/// Lines between each two vertices from Begin(LINES) to End.
	/// </summary>
	public static class GL
	{
		public const int LINES = 1;
		private static readonly List<Vector3> vertices = new List<Vector3>();

		public static void Begin(int mode)
		{
			vertices.Clear();
		}

		public static void Vertex(Vector3 v)
		{
			vertices.Add(v);
		}

		public static void End()
		{
			for (int i = 1; i < vertices.Count; i += 2)
			{
				Host.drawn.Add("line " + vertices[i - 1] + " " + vertices[i]);
			}
		}
	}
}
