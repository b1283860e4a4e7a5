// Stand-in for the Unity engine: its value types, screen, application, audio and Animator. There is
// no rendering, sound, physics or animation clip: each member keeps the state the scripts set and read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static bool operator ==(Vector3 a, Vector3 b) => Distance(a, b) < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public enum KeyCode { Space, T }

	public static class Mathf
	{
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
	}

	public struct Resolution
	{
		public int width, height;
	}

	/// <summary>The window starts at 800 x 600 on a 1920 x 1080 monitor.</summary>
	public static class Screen
	{
		public static int width, height;
		public static bool fullScreen;
		public static Resolution currentResolution => new Resolution { width = 1920, height = 1080 };

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	/// <summary>Keeps and prints the page the player would open and the script a WebGL page would run.</summary>
	public static class Application
	{
		public static bool isMobilePlatform;
		public static string openedURL, evaluated;

		public static void OpenURL(string url) => Debug.Log("OpenURL " + (openedURL = url));
		public static void ExternalEval(string script) => Debug.Log("ExternalEval " + (evaluated = script));
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Resources
	{
		/// <summary>Every live object of the type, inactive ones too, in an array of that element type.</summary>
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			var found = Engine.all.Concat<Object>(Engine.all.SelectMany(g => g.components)).Where(type.IsInstanceOfType).ToArray();
			var typed = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, typed, found.Length);
			return typed;
		}
	}

	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	/// <summary>There is no controller: only Play and Rebind change the state.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		/// <summary>The state now playing, for the host to read.</summary>
		public string state { get; private set; }

		public void Play(string stateName) => state = stateName;
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { name = state };

		public void Rebind()
		{
			state = null;
			bools.Clear();
		}
	}

	public struct AnimatorStateInfo
	{
		internal string name;
		public bool IsName(string name) => this.name == name;
	}
}
