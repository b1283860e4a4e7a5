/*
 * Shifts the referenced object 400 units left or right in its local space; mover and desmover undo
 * each other.
 */
using UnityEngine;

public class Movete : MonoBehaviour {

	// Use this for initialization
	public GameObject tetasM;

	void Start () {

	}

	public void mover(){
		tetasM.transform.Translate(-400f,0f, 0f);

	}

	
	public void desmover(){
		tetasM.transform.Translate(400f,0f, 0f);
	}
}
