using UnityEngine;
using Xunit;

// The stand-in holds the engine's global state and the scripts keep static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test begins from an empty scene, with the scripts' static fields as a new game has them.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Reset("0", "1", "6", "7", "Taxi", "StevenIntro");
		pociones.sel = -1;
		pociones.cambio = 1;
		zona.estado = 1;
		ListaStrings.lista = null;
	}

	protected static T Add<T>(string name = "objeto") where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Engine.Frame(0.25f);
	}
}
