using UnityEngine;




/// <summary>
/// Advances the shared text cycle when T is pressed or Cambiar is called.
/// </summary>
public class ChangeText : MonoBehaviour {

	public bool canChange = true;

	// Use this for initialization

	void Start () {



	}



	public void OnDisable () {

	}



	// Update is called once per frame

	void Update () {



		if(Input.GetKeyDown(KeyCode.T)){

			Cambiar();

		}

	}



	public void Cambiar(){

		// Relies on ListaStrings.Start having set the static instance; before that it is null.
		ListaStrings.lista.SiguienteP();

	}

}
