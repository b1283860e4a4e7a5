/*
 * While animar is set, switches the armature between the normal and sobre animations on pointer
 * enter, press and release. Normal and Sobre ignore animar, so pociones can still drive the first
 * three bottles, on which it clears animar, when one is picked up or dropped.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using DragonBones;

public class frasco : MonoBehaviour, IPointerEnterHandler, IPointerDownHandler, IPointerUpHandler
{
	public UnityArmatureComponent anim;
	public string normal = "Idle", sobre = "mousesobre";
	public bool animar = true;

	public void OnPointerEnter(PointerEventData eventData)
	{
		if(animar) anim.animation.Play(normal,-1);
	}
	public void OnPointerDown(PointerEventData eventData)
	{
		if(animar) anim.animation.Play(sobre,-1);
	}
	public void OnPointerUp(PointerEventData eventData)
	{
		if(animar) anim.animation.Play(normal,-1);
	}

	public void Normal(){
		anim.animation.Play(normal,-1);
	}

	public void Sobre(){
		anim.animation.Play(sobre,-1);
	}

}
