/*
 * Sets the window size: 480 by 768 windowed at start, with fixed presets in the button handlers;
 * resolution3 instead loads a scene by name.
 */
using UnityEngine;


using UnityEngine.SceneManagement;



public class Resolution : MonoBehaviour {

	void Start () {
		Screen.SetResolution(480, 768, true);
		// Following the full-screen SetResolution with fullScreen false leaves a window of the
		// requested size.
		Screen.fullScreen = false;
	}

	

	// Update is called once per frame

	void Update () {

	}

    

	public void resolution1()

	{

        Screen.SetResolution(800,600, true);
        Screen.fullScreen = false;

    }



	public void resolution2()

	{

        // Changes only the mode and keeps the current size.
        Screen.fullScreen = true;
        
    }



	public void resolution3()

	{

		SceneManager.LoadScene("StevenIntro");

	}



	public void resolution4()

	{

		Screen.SetResolution(1280,720, true);
        Screen.fullScreen = false;

    }



		public void resolution5()

	{

		Screen.SetResolution(1920,1080, true);
        Screen.fullScreen = false;

    }



}
