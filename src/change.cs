/*
 * Shows one of four objects at a time, chosen by posi. The sumar methods only store a value from 1
 * to 4, and Update enforces it every frame, so any other activation is overridden on the next
 * frame.
 */
using UnityEngine;

public class change : MonoBehaviour {

	public GameObject tetas1,tetas2,tetas3,tetas4;

	public int posi;

	void Start () {
	}

	public void sumar1(){
		posi = 1;
	}

	public void sumar2(){
		posi = 2;
	}
	public void sumar3(){
		posi = 3;
	}

	public void sumar4(){
		posi = 4;
	}	

	

	void Update () {
		// posi 0, its default, or any value outside 1 to 4 leaves all four objects as they are.
		if (posi == 1){
			tetas1.SetActive(true);
			tetas2.SetActive(false);
			tetas3.SetActive(false);
			tetas4.SetActive(false);
		}
		if (posi == 2){
			tetas1.SetActive(false);
			tetas2.SetActive(true);
			tetas3.SetActive(false);
			tetas4.SetActive(false);
		}		
		if (posi == 3){
			tetas1.SetActive(false);
			tetas2.SetActive(false);
			tetas3.SetActive(true);
			tetas4.SetActive(false);
		}		
		if (posi == 4){
			tetas1.SetActive(false);
			tetas2.SetActive(false);
			tetas3.SetActive(false);
			tetas4.SetActive(true);
		}				

	}
}
