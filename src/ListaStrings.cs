/*
 * Shows one line of palabras at a time in a UI Text. Start fills the queue and publishes this
 * instance in the static lista so other scripts, such as ChangeText, can advance it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class ListaStrings : MonoBehaviour {



	public string[] palabras;
	public Text texto;
	public Queue<string> palabraQ = new Queue<string>();
	public static ListaStrings lista;
	public float time;
	public bool canChange = true;
	public Animator anim;

	// Use this for initialization

	void Start () {

        lista = this;
        anim = GetComponent<Animator>();

        for (int x = 0; x < palabras.Length; x++){
			palabraQ.Enqueue(palabras[x]);
		}



		Invoke("SiguienteP",0f);

	}



	// Update is called once per frame

	void Update () {



		if(Input.GetKeyDown(KeyCode.Space)){

			SiguienteP();

		}



		// canChange stops this from firing on every frame the Change state lasts; SiguienteP
		// schedules Again, which re-arms it two seconds later.
		if(anim.GetCurrentAnimatorStateInfo(0).IsName("Change") && canChange){

			Debug.Log("WOW");

			canChange = false;

			SiguienteP();

		}

	}



	public void Again(){

		CancelInvoke("Again");

		canChange = true;

	}



	/// <summary>
	/// Rotates the queue: with a, b, c it shows a and leaves b, c, a. palabras needs at least one
	/// entry, as Dequeue on an empty queue throws.
	/// </summary>
	public void SiguienteP(){

			string temp = palabraQ.Dequeue(); 



			texto.text = temp;



			palabraQ.Enqueue(temp); 



			Invoke("Again",2f);

	}

}
