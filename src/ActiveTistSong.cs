using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the assigned audio source a set delay after this object is clicked.
/// </summary>
public class ActiveTistSong : MonoBehaviour {

	public AudioSource Audio;
	public float TimeSongTist;

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown(){
		// Each click starts its own coroutine, so rapid clicks queue several delayed plays.
		StartCoroutine(coroutineA());
	}

	/// <summary>
	/// The second wait runs after playback starts and delays nothing that follows.
	/// </summary>
	IEnumerator coroutineA(){
		yield return new WaitForSeconds(TimeSongTist);
		Audio.Play();
		yield return new WaitForSeconds(TimeSongTist);
	}
}
