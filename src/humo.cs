/*
 * Shows a tinted smoke image with its animation; Cerrar hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class humo : MonoBehaviour
{
	public Animator anim;
	public Image img;

	public void Cerrar(){
		gameObject.SetActive(false);
	}

	public void Mostrar(Color col){
		img.color = col;
		gameObject.SetActive(true);
		// Rebind resets the Animator to its default state, so the animation restarts on every
		// call.
		anim.Rebind();
	}
}
