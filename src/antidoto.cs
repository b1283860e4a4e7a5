using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;



/// <summary>
/// Antidote target: letting go of the pointer over it returns the character to its normal form.
/// </summary>
public class antidoto : MonoBehaviour, IPointerEnterHandler,  IPointerExitHandler,   IPointerUpHandler
{
	public pociones poci;
	public bool intro;

	public void OnPointerEnter(PointerEventData eventData)

	{
		intro = true;



	}

	

	public void OnPointerExit(PointerEventData eventData)

	{

		intro = false;

	}



	/// <summary>
	/// Fires on pointer release, and acts only while intro shows the pointer is still over it.
	/// </summary>
	public void OnPointerUp(PointerEventData pointerEventData)

	{

		if(!intro) return;

		// Hides itself first, then bumps the smoke counter, resets the potions and plays the
		// change animation.
		gameObject.SetActive(false);

		poci.sumamada();


		poci.Normalizar();

		poci.change();

	}

}
