using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Waits twice for tiempo; rectmask2d is not touched.
/// </summary>
public class falsemask : MonoBehaviour {

	public float tiempo;
	public RectMask2D rectmask2d;

	// Use this for initialization
	void Start () {

		StartCoroutine(coroutineA());


	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator coroutineA(){
		yield return new WaitForSeconds(tiempo);
		yield return new WaitForSeconds(tiempo);
	}

}
