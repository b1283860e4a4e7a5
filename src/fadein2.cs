/*
 * Each frame, sets the AudioSource volume to 1 in scene 1 and to 0 in scene 6; in other scenes it
 * keeps its last value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class fadein2 : MonoBehaviour {

	public AudioSource m_MyAudioSource;

	void Start () {

	}

	void Update () {

		if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("1")){

		m_MyAudioSource.volume = 1;

		} 

		if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("6")){

		m_MyAudioSource.volume = 0;

		} 

	}
}
