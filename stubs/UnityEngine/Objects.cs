// Stand-in for the Unity engine (UnityEngine): its objects and components, as plain data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object exists)
		{
			// Only null gives false here; Unity also gives false for a destroyed object.
			return exists != null;
		}

		/// <summary>
		/// Removes a component from its object, or a whole object with its children from the scene.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// Removal happens at once here, while Unity destroys at the end of the current frame.
			Component component = obj as Component;
			if (component != null)
			{
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject gameObject = (GameObject)obj;
			if (gameObject.transform.parent)
			{
				gameObject.transform.parent.children.Remove(gameObject.transform);
			}
			foreach (Transform child in gameObject.GetComponentsInChildren<Transform>(true))
			{
				Host.objects.Remove(child.gameObject);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public class GameObject : Object
	{
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds the components that a RequireComponent names first, then this one, and calls its Awake.
		/// </summary>
		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!components.Exists(required.type.IsInstanceOfType))
				{
					AddComponent(required.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(componentType, true);
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour)
			{
				behaviour.Call("Awake");
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// includeInactive is ignored here, while Unity leaves out inactive children when it is
		/// false.
		/// </summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			List<T> found = components.OfType<T>().ToList();
			foreach (Transform child in transform.children)
			{
				found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
			}
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return gameObject.GetComponentsInChildren<T>(includeInactive);
		}
	}

	public enum Space { World, Self }

	/// <summary>
	/// Position and scale as plain values; the only turn the scripts make is about y.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		private Transform mParent;
		private float mYaw;

		public Transform parent
		{
			get { return mParent; }
			// Unlike Unity, the transform is not taken out of an earlier parent's children.
			set { mParent = value; value.children.Add(this); }
		}

		public void Translate(float x, float y, float z, Space relativeTo)
		{
			// relativeTo is ignored: the move always follows the object's own yaw, as Space.Self
			// does in Unity.
			double yaw = mYaw * Math.PI / 180;
			float sin = (float)Math.Sin(yaw), cos = (float)Math.Cos(yaw);
			position += new Vector3(x * cos + z * sin, y, z * cos - x * sin);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			mYaw = (mYaw + yAngle) % 360;
		}

		public Transform FindChild(string name)
		{
			return children.Find(child => child.gameObject.name == name);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal bool started;
		private readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>
		/// Runs the routine up to its first yield; it goes on once a frame after Update.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			// Each yielded value waits one frame here, so a WaitForSeconds is not honoured as in
			// Unity.
			if (routine.MoveNext())
			{
				coroutines.Add(routine);
			}
		}

		internal void RunCoroutines()
		{
			coroutines.RemoveAll(routine => !routine.MoveNext());
		}

		/// <summary>
		/// Calls a message such as Update on this script, where it or a base class declares one.
		/// </summary>
		internal object Call(string message)
		{
			MethodInfo method;
			if (!messages.TryGetValue((GetType(), message), out method))
			{
				for (Type type = GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				messages[(GetType(), message)] = method;
			}
			return method == null ? null : method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Camera : Behaviour { }

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[0];

		/// <summary>
		/// Only the array is copied; Unity gives new instances of the materials.
		/// </summary>
		public Material[] materials { get { return (Material[])sharedMaterials.Clone(); } }

		public Material sharedMaterial
		{
			get { return sharedMaterials[0]; }
			set { sharedMaterials = new[] { value }; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Mesh : Object
	{
		public Vector3[] vertices;
		public int[] triangles;
	}

	public class Material : Object { }

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public byte[] bytes;
	}

	/// <summary>
	/// One clip plays at a time and ends after clipLength seconds: the clips' lengths are art that
	/// is missing here.
	/// </summary>
	public class Animation : Behaviour
	{
		public const float clipLength = 2;
		private string mClip;
		private float mEnd;

		public string playing { get { return IsPlaying(mClip) ? mClip : "none"; } }

		public AnimationState this[string name]
		{
			get { return new AnimationState { enabled = IsPlaying(name) }; }
		}

		public void Play(string animation)
		{
			if (!IsPlaying(animation))
			{
				mClip = animation;
				mEnd = Time.time + clipLength;
			}
		}

		public bool IsPlaying(string name)
		{
			return mClip == name && Time.time <= mEnd;
		}
	}

	public class AnimationState
	{
		public bool enabled;
	}

	/// <summary>
	/// Play starts from the beginning, or goes on from where Pause left it; Stop rewinds.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		private float mPlayed;
		private float mSince;

		public float time { get { return isPlaying ? mPlayed + Time.time - mSince : mPlayed; } }

		public void Play()
		{
			if (isPlaying)
			{
				mPlayed = 0;
			}
			isPlaying = true;
			mSince = Time.time;
		}

		public void Pause()
		{
			mPlayed = time;
			isPlaying = false;
		}

		public void Stop()
		{
			mPlayed = 0;
			isPlaying = false;
		}
	}
}
