/*
 * Each frame, sets the Animator bool music to false in scene 1 and to true in scene 6; in other
 * scenes it keeps its last value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EasyFadeIn : MonoBehaviour {

	public Animator m_Animator;

	void Start () {
	
	}

	void Update () {

		if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("1")){

		m_Animator.SetBool ("music", false);

		} 

		if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("6")){

		m_Animator.SetBool ("music", true);

		} 
		
	}
}
