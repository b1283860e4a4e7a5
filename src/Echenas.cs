using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a scene by build index, for use from UI buttons.
/// </summary>
public class Echenas : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void LaunchSceneOnButtonClick(int index)
	{
		// The index must exist in the build settings.
		SceneManager.LoadScene(index);
	}

}
