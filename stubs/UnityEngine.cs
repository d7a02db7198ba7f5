// Stand-in for the Unity engine, which can't be had here: only the members that src/ and the
// example's host part call. Engine.Step does the engine's part for one frame, in simulated time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Destroys at once, removing the object and its children from the engine's list; Unity
		/// instead delays the actual destruction until after the current frame's update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if(obj is GameObject go)
			{
				foreach(Transform child in go.transform.children.ToArray())
				{
					Destroy(child.gameObject);
				}
				go.transform.parent = null;
				Engine.objects.Remove(go);
				foreach(Component c in go.components)
				{
					c.destroyed = true;
				}
			}
			else if(obj is Component c)
			{
				c.gameObject.components.Remove(c);
			}
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			return ReferenceEquals(a, b) || ((a is null || a.destroyed) && (b is null || b.destroyed));
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf = true;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour behaviour)
			{
				Engine.Call(behaviour, "Awake", null);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return components.OfType<T>()
				.Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>()))
				.ToArray();
		}

		/// <summary>
		/// Only sets the flag: no OnEnable or OnDisable is called, unlike Unity, which calls them
		/// on the object's enabled scripts when its activity changes.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach(MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				received |= Engine.Call(behaviour, methodName, value);
			}
			if(!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Returns nothing here, unlike Unity's StartCoroutine, which returns a Coroutine handle.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			// Only adds parent positions, ignoring the parent rotation and scale that Unity
			// applies.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Rotate(Vector3 eulers)
		{
			// Adds to the stored Euler angles directly, while Unity rotates by a quaternion in
			// local space; % 360 also keeps negatives, so -10 plus -360 gives -10.
			Vector3 sum = localEulerAngles + eulers;
			localEulerAngles = new Vector3(sum.x % 360, sum.y % 360, sum.z % 360);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Color
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		const string FilePath = "PlayerPrefs.txt";
		static readonly Dictionary<string, int> values = File.Exists(FilePath)
			? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>
		/// Only records the index and unloads unkept objects: unlike Unity, no scene is loaded, so
		/// callers build one with Scenes.Build.
		/// </summary>
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Debug.Log("LoadLevel " + index);
			Engine.Unload(false);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Stand-in only: what AudioSource and ParticleSystem share, so a test can see whether one plays.
	/// </summary>
	public class Playable : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Debug.Log("Play " + gameObject.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class AudioSource : Playable
	{
	}

	public class ParticleSystem : Playable
	{
	}

	public class MeshRenderer : Behaviour
	{
	}

	public class SpriteRenderer : Behaviour
	{
	}

	public class BoxCollider : Behaviour
	{
	}

	/// <summary>
	/// Stand-in only: the engine's loop, run by the host. Each Step is one frame of simulated time.
	/// </summary>
	public static class Engine
	{
		const float FrameTime = 1f / 60;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double resumeAt)> coroutines =
			new List<(MonoBehaviour, IEnumerator, double)>();
		static double now;

		public static void Step()
		{
			now += FrameTime;
			Time.deltaTime = FrameTime;
			GameObject[] live = objects.ToArray();
			foreach(MonoBehaviour behaviour in Running(live).Where(b => !b.started).ToArray())
			{
				behaviour.started = true;
				Call(behaviour, "Start", null);
			}
			foreach(MonoBehaviour behaviour in Running(live).ToArray())
			{
				if(Runs(behaviour))
				{
					Call(behaviour, "Update", null);
				}
			}
			foreach(var coroutine in coroutines.ToArray())
			{
				if(coroutine.resumeAt <= now)
				{
					coroutines.Remove(coroutine);
					Resume(coroutine.owner, coroutine.routine);
				}
			}
		}

		public static void Run(float seconds)
		{
			for(int i = 0; i < Math.Max(1, Math.Round(seconds / FrameTime)); i++)
			{
				Step();
			}
		}

		/// <summary>
		/// Ends the scene as a level load does: destroys every object but those kept by
		/// DontDestroyOnLoad, or every object where keptToo is set.
		/// </summary>
		public static void Unload(bool keptToo)
		{
			foreach(GameObject go in objects.Where(o => o.transform.parent == null && (keptToo || !o.kept)).ToArray())
			{
				Object.Destroy(go);
			}
		}

		static IEnumerable<MonoBehaviour> Running(GameObject[] live)
		{
			return live.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(Runs);
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Resume(owner, routine);
		}

		static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if(owner.destroyed || !owner.gameObject.activeInHierarchy)
			{
				return;
			}
			try
			{
				if(routine.MoveNext())
				{
					float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
					coroutines.Add((owner, routine, now + wait));
				}
			}
			catch(Exception e)
			{
				Console.WriteLine(e);
			}
		}

		/// <summary>
		/// Calls the named method, public or private, with value when it takes one; a method that
		/// returns IEnumerator is started as a coroutine. Tells whether the behaviour has the method.
		/// </summary>
		internal static bool Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType()
				.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName);
			if(method == null)
			{
				return false;
			}
			ParameterInfo[] parameters = method.GetParameters();
			try
			{
				object[] arguments = parameters.Length == 0 ? null
					: new[] { Convert.ChangeType(value, parameters[0].ParameterType) };
				if(method.Invoke(behaviour, arguments) is IEnumerator routine)
				{
					behaviour.StartCoroutine(routine);
				}
			}
			catch(Exception e)
			{
				Console.WriteLine(e is TargetInvocationException ? e.InnerException : e);
			}
			return true;
		}
	}
}
