// Stand-in for the Unity engine: objects, components and the player loop that runs the scripts'
// Awake, Start, Update, Invoke and coroutines, frame by frame as the host asks. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only a GameObject can be passed here: a component throws InvalidCastException, while
		/// Unity's Destroy removes just that component.
		/// </summary>
		public static void Destroy(Object obj) => Engine.doomed.Add((GameObject)obj);
		/// <summary>
		/// Also GameObject only, unlike Unity, which accepts a component and keeps its whole
		/// object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}

	public class GameObject : Object
	{
		public string name, tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept, destroyed;
		bool active = true;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			Attach(transform);
			Engine.all.Add(this);
			foreach (var type in components.Where(t => t != typeof(RectTransform)))
				Attach((Component)Activator.CreateInstance(type));
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour && activeInHierarchy) Engine.Wake(behaviour);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>(components.OfType<T>());
			foreach (var child in transform.children.Where(c => c.gameObject.activeSelf))
				found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		public static GameObject Find(string name) => Engine.all.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.all.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = this, routine = routine };
			Engine.Resume(coroutine);
			return coroutine;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;

		public Transform parent
		{
			get => parentTransform;
			// Setting parent keeps localPosition, so the world position moves with the new parent;
			// Unity's parent setter keeps the world position instead.
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		/// <summary>
		/// Rotation and scale are ignored, unlike Unity: the world position is just the sum of
		/// local positions up the parent chain, and InverseTransformPoint below is a plain
		/// subtraction.
		/// </summary>
		public Vector3 position => parent == null ? localPosition : parent.position + localPosition;
		public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
		public void Translate(float x, float y, float z) => localPosition += new Vector3(x, y, z);
		public Vector3 InverseTransformPoint(Vector3 position) => position - this.position;
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		public Vector2 anchoredPosition
		{
			get => localPosition;
			set => localPosition = new Vector3(value.x, value.y, localPosition.z);
		}

		/// <summary>
		/// The rect is always centred on the position, as for a centred pivot; Unity's anchors and
		/// pivot don't exist here, and anchoredPosition above is plain localPosition.
		/// </summary>
		public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Input
	{
		static bool held, pressed, released;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; set; }

		/// <summary>The host holds or lets go of the left button; the change counts in the next frame only.</summary>
		public static void SetButton(bool down)
		{
			pressed |= down && !held;
			released |= !down && held;
			held = down;
		}

		/// <summary>The host presses a key for the next frame.</summary>
		public static void PressKey(KeyCode key) => keys.Add(key);

		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
		public static bool GetMouseButtonUp(int button) => button == 0 && released;
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

		internal static void EndFrame(bool reset)
		{
			pressed = released = false;
			keys.Clear();
			if (reset) { held = false; mousePosition = Vector3.zero; }
		}
	}

	/// <summary>The host's part of the engine: an empty scene to begin from and frames to run.</summary>
	public static class Engine
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static int frameCount;

		/// <summary>Empties the scene and resets time, input and screen; the first scene of the build list is active.</summary>
		public static void Reset(params string[] buildScenes)
		{
			all.Clear(); doomed.Clear(); invokes.Clear(); coroutines.Clear();
			Time.time = Time.deltaTime = frameCount = 0;
			Input.EndFrame(true);
			Screen.width = 800; Screen.height = 600; Screen.fullScreen = false;
			Application.isMobilePlatform = false; Application.openedURL = Application.evaluated = null;
			SceneManagement.SceneManager.Reset(buildScenes);
		}

		/// <summary>Runs one frame of the given length: Start and Update, due Invokes and coroutines, then Destroys and a scene load.</summary>
		public static void Frame(float deltaTime)
		{
			frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var behaviours = Running();
			foreach (var behaviour in behaviours.Where(b => !b.awoken)) Wake(behaviour);
			foreach (var behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (var behaviour in Running().Where(b => b.started)) Call(behaviour, "Update");
			foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
				if (invokes.Remove(due) && !due.owner.gameObject.destroyed) Call(due.owner, due.method);
			foreach (var coroutine in coroutines.Where(c => c.frame < frameCount && c.resumeAt <= Time.time).ToList())
			{
				coroutines.Remove(coroutine);
				if (coroutine.owner.gameObject.activeInHierarchy && !coroutine.owner.gameObject.destroyed) Resume(coroutine);
			}
			foreach (var gameObject in doomed.ToList()) Remove(gameObject);
			doomed.Clear();
			Input.EndFrame(false);
			SceneManagement.SceneManager.EndFrame();
		}

		static List<MonoBehaviour> Running() =>
			all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		internal static void Wake(MonoBehaviour behaviour)
		{
			behaviour.awoken = true;
			Call(behaviour, "Awake");
		}

		internal static void Resume(Coroutine coroutine)
		{
			bool more;
			try { more = coroutine.routine.MoveNext(); }
			catch (Exception e) { Console.Error.WriteLine(e); return; }
			if (!more) return;
			coroutine.frame = frameCount;
			coroutine.resumeAt = Time.time + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0f);
			coroutines.Add(coroutine);
		}

		/// <summary>Calls a method by name, public or private, and logs what it throws, as the engine does.</summary>
		static void Call(MonoBehaviour behaviour, string name)
		{
			var method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try { method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null); }
			catch (Exception e) { Console.Error.WriteLine(e); }
		}

		internal static void Remove(GameObject gameObject)
		{
			foreach (var child in gameObject.transform.children.ToList()) Remove(child.gameObject);
			gameObject.destroyed = true;
			gameObject.transform.parent = null;
			all.Remove(gameObject);
		}
	}
}
