// Stand-in for Unity's SceneManagement: scenes are names in a build list that the host gives; a load
// takes effect at the end of the frame and tells the host, which builds that scene's objects.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
		internal int handle;

		/// <summary>A scene that is not loaded has no handle, so it is never equal to the active one.</summary>
		public static bool operator ==(Scene a, Scene b) => a.handle != 0 && a.handle == b.handle;
		public static bool operator !=(Scene a, Scene b) => !(a == b);
	}

	public static class SceneManager
	{
		static string[] buildScenes;
		static Scene active;
		static int? pending;

		public static event Action<Scene> sceneLoaded;

		public static Scene GetActiveScene() => active;
		public static Scene GetSceneByName(string name) => name == active.name ? active : new Scene { name = name, buildIndex = Array.IndexOf(buildScenes, name) };

		public static void LoadScene(int sceneBuildIndex)
		{
			if (sceneBuildIndex >= 0 && sceneBuildIndex < buildScenes.Length) pending = sceneBuildIndex;
			else Debug.Log("Scene " + sceneBuildIndex + " couldn't be loaded: it is not in the build list");
		}

		public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(buildScenes, sceneName));

		internal static void Reset(string[] scenes)
		{
			buildScenes = scenes;
			sceneLoaded = null;
			pending = null;
			active = new Scene { name = scenes.FirstOrDefault(), buildIndex = scenes.Length > 0 ? 0 : -1, handle = 1 };
		}

		internal static void EndFrame()
		{
			if (pending == null) return;
			foreach (var gameObject in Engine.all.Where(g => !Kept(g.transform)).ToList()) Engine.Remove(gameObject);
			active = new Scene { name = buildScenes[pending.Value], buildIndex = pending.Value, handle = active.handle + 1 };
			pending = null;
			sceneLoaded?.Invoke(active);
		}

		static bool Kept(Transform transform) => transform.gameObject.kept || transform.parent != null && Kept(transform.parent);
	}
}
