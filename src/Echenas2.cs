using UnityEngine;
using UnityEngine.SceneManagement;

public class Echenas2 : MonoBehaviour {
	
	public GameObject tetasM;
	// Use this for initialization
	void Start () {
		// Switches to scene "7" after 3.36 seconds.
		Invoke("carfa",3.36f);
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void carfa()

	{

		SceneManager.LoadScene("7");
		// Runs in the same frame as LoadScene, which finishes loading only after this frame.
		tetasM.SetActive(true);

	}

}
