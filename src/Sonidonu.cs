/*
 * Enables or disables the AudioSource on objects named Armature4 or Armature5. audioControl and
 * audioContro3 turn Armature4 off and on; audioControl2 and audioControl4 do the same for
 * Armature5.
 */
using UnityEngine;

public class Sonidonu : MonoBehaviour {

	AudioSource m_MyAudioSource;

	void Start () {
		
		// Stops this object's own AudioSource at start, so the object must carry one.
		m_MyAudioSource = GetComponent<AudioSource> ();
		m_MyAudioSource.Stop ();

	}

	// Update is called once per frame

	void Update () {

	}

	public void audioControl() {

		// FindObjectsOfTypeAll also returns inactive objects, so hidden matches are changed too;
		// every object with the name is affected, and each must have an AudioSource.
		foreach(var gameObject in Resources.FindObjectsOfTypeAll(typeof (GameObject)) as GameObject[])
			{
			if (gameObject.name == "Armature4"){

				gameObject.GetComponent<AudioSource> ().enabled = false;

			}
		}
	}

	public void audioControl2() {

		foreach(var gameObject in Resources.FindObjectsOfTypeAll(typeof (GameObject)) as GameObject[])
			{
			if (gameObject.name == "Armature5"){

				gameObject.GetComponent<AudioSource> ().enabled = false;

			}
		}
	}

	public void audioContro3() {

		foreach(var gameObject in Resources.FindObjectsOfTypeAll(typeof (GameObject)) as GameObject[])
			{
			if (gameObject.name == "Armature4"){

				gameObject.GetComponent<AudioSource> ().enabled = true;

			}
		}
	}

	public void audioControl4() {

		foreach(var gameObject in Resources.FindObjectsOfTypeAll(typeof (GameObject)) as GameObject[])
			{
			if (gameObject.name == "Armature5"){

				gameObject.GetComponent<AudioSource> ().enabled = true;

			}
		}
	}		
}
