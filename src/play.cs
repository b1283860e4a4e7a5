/*
 * Collects every AudioSource on and under the first object tagged SoundSpots at start; playe
 * starts all of them.
 */
using UnityEngine;

public class play : MonoBehaviour
{
	public AudioSource[] aSource;
	void Start()
	{
		aSource = GameObject.FindGameObjectWithTag("SoundSpots").GetComponentsInChildren<AudioSource>();
	}
 
 	void Update ()
	{

	}

 	public void playe(){
 	    foreach (AudioSource source in aSource){
		source.Play();
	
		}

 	}

}
