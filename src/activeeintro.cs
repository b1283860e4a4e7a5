using UnityEngine;
using System.Collections;

/// <summary>
/// Activates the target object after tiempo seconds.
/// </summary>
public class activeeintro : MonoBehaviour {


	public float tiempo;
	public GameObject tetasM;
	// Use this for initialization
	void Start () {
		StartCoroutine(coroutineA());
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	IEnumerator coroutineA(){
		yield return new WaitForSeconds(tiempo);
		tetasM.SetActive(true);
		yield return new WaitForSeconds(tiempo);		
	}

}
