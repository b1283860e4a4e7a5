/*
 * Deactivates the referenced object tiempo seconds after start.
 */
using UnityEngine;
using System.Collections;

public class desativeintro : MonoBehaviour {


	public float tiempo;
	public GameObject tetasM;

	void Start () {
		StartCoroutine(coroutineA());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator coroutineA(){
		yield return new WaitForSeconds(tiempo);
		tetasM.SetActive(false);
		yield return new WaitForSeconds(tiempo);
	}

}
