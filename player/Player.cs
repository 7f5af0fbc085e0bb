// The host's part that Unity plays on the phone: it builds the scenes and drives frames, tracking
// and touches from typed commands, one a line.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Vuforia;

public static class Player
{
	/// <summary>The pages by level number: 0, 1 and 2.</summary>
	static readonly Type[] pages = { typeof(example_2), typeof(example), typeof(example_1) };

	/// <summary>Each image target of level 4, "KaiShi", with the scripts of the models on its card.</summary>
	static readonly string[][] targets =
	{
		new[] { "bear", "bear_animation" },
		new[] { "caishenye", "caishenye_animation" },
		new[] { "sea", "colorfulfish", "dolphin" },
		new[] { "dolphin", "dolphin_jump", "dolphin_new" },
		new[] { "dragon", "dragon" },
		new[] { "elephant", "elephant" },
		new[] { "eyu", "eyu_animation" },
		new[] { "city", "fireballoon", "fireball_two" },
		new[] { "sheep", "goat_1", "goat_2", "goat_3" },
		new[] { "rhinoceros", "rhinoceros_animation" },
		new[] { "tiger", "tiger_animation" },
		new[] { "wings", "wings" },
	};

	public static int level;

	public static void Main()
	{
		Start(Console.Out);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	/// <summary>
	/// Starts the game afresh at level 0, printing to output.
	/// </summary>
	public static void Start(TextWriter output)
	{
		Host.Out = output;
		Host.Loader = Load;
		Host.time = 0;
		Host.quit = false;
		Screen.width = 1080;
		Screen.height = 1920;
		ScreenshotManager.folder = "photos";
		QCARAbstractBehaviour.TargetsInView.Clear();
		Application.LoadLevel(0);
		Host.Load();
	}

	public static void Command(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words[0])
			{
				case "wait":
					for (int frames = (int)Math.Round(float.Parse(words[1]) * Host.framesPerSecond); frames > 0 && !Host.quit; frames--)
					{
						Host.Frame();
					}
					break;
				case "find":
					QCARAbstractBehaviour.TargetsInView.Add(words[1]);
					break;
				case "lose":
					QCARAbstractBehaviour.TargetsInView.Remove(words[1]);
					break;
				case "swipe":
					Touch(TouchPhase.Moved, Screen.width / 2, Screen.height / 2, float.Parse(words[1]));
					break;
				case "tap":
					Touch(TouchPhase.Began, float.Parse(words[1]), float.Parse(words[2]), 0);
					break;
				case "look":
					Look();
					break;
				default:
					throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Host.Out.WriteLine("can't read: " + line);
		}
	}

	/// <summary>
	/// One frame with a touch at x, y in GUI coordinates (from the top left), moving dy pixels
	/// up the screen.
	/// </summary>
	static void Touch(TouchPhase phase, float x, float y, float dy)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, Screen.height - y), deltaPosition = new Vector2(0, dy) } };
		Host.Frame();
	}

	static void Look()
	{
		Host.Out.WriteLine("level " + level + ", time " + Time.time);
		foreach (GameObject gameObject in Host.objects)
		{
			string line = PathOf(gameObject.transform);
			AudioSource sound = gameObject.GetComponent<AudioSource>();
			Animation animation = gameObject.GetComponent<Animation>();
			Renderer renderer = gameObject.GetComponent<Renderer>();
			if (animation)
			{
				line += " clip " + animation.playing;
			}
			if (sound)
			{
				line += " sound " + (sound.isPlaying ? "playing" : sound.time > 0 ? "paused" : "stopped") + " at " + sound.time.ToString("F2");
			}
			else
			{
				line += " at " + gameObject.transform.position + " scale " + gameObject.transform.localScale;
			}
			if (renderer)
			{
				line += renderer.enabled ? " shown" : " hidden";
			}
			Host.Out.WriteLine(line);
		}
		foreach (string drawing in Host.lastDrawn)
		{
			Host.Out.WriteLine("drew " + drawing);
		}
	}

	static string PathOf(Transform transform)
	{
		return transform.parent ? PathOf(transform.parent) + "/" + transform.gameObject.name : transform.gameObject.name;
	}

	/// <summary>
	/// Builds the scene of a level, given its number or, for "KaiShi", its name.
	/// </summary>
	static void Load(object levelAsked)
	{
		level = "KaiShi".Equals(levelAsked) ? 4 : (int)levelAsked;
		Host.Out.WriteLine("level " + level + " loaded");
		if (level < pages.Length)
		{
			Add(new GameObject(pages[level].Name), pages[level]);
		}
		if (level != 4)
		{
			return;
		}
		GameObject camera = new GameObject("ARCamera");
		camera.AddComponent<QCARBehaviour>();
		camera.AddComponent<ComponentFactoryStarterBehaviour>();
		Assembly scripts = typeof(QCARBehaviour).Assembly;
		foreach (string[] target in targets)
		{
			GameObject imageTarget = new GameObject(target[0]);
			BehaviourComponentFactory.Instance.AddImageTargetBehaviour(imageTarget);
			imageTarget.AddComponent(scripts.GetType("DefaultTrackableEventHandler_" + target[0]));
			for (int i = 1; i < target.Length; i++)
			{
				GameObject model = Child(imageTarget, target[i]);
				model.AddComponent<Animation>();
				model.AddComponent<MeshRenderer>();
				model.AddComponent<Collider>();
				Add(model, scripts.GetType(target[i]));
			}
		}
		Add(new GameObject("photo buttons"), typeof(takephotos));
	}

	/// <summary>
	/// Adds a script, with a blank texture for each of its public Texture fields and a sound for
	/// each AudioSource field, each named after its field.
	/// </summary>
	static void Add(GameObject gameObject, Type script)
	{
		Component component = gameObject.AddComponent(script);
		foreach (FieldInfo field in script.GetFields())
		{
			if (field.FieldType == typeof(Texture))
			{
				field.SetValue(component, new Texture { name = field.Name });
			}
			else if (field.FieldType == typeof(AudioSource))
			{
				field.SetValue(component, Child(gameObject, field.Name).AddComponent<AudioSource>());
			}
		}
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
