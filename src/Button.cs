/*
 * Builds a DragonBones armature on this object at start and swaps its animation as the UI pointer
 * enters or leaves. Start must run before either pointer handler, since both play on the component
 * it assigns to animacionn.
 */
using DragonBones;
using UnityEngine;
using UnityEngine.EventSystems;

public class Button : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	private const string normalanimationn = "normal";
	public UnityArmatureComponent animacionn;
	private Armature armature;
	[SerializeField][HideInInspector]
	private UnityDragonBonesData data;
	[HideInInspector]
	public string factory;
	public bool animar;
	public float contador;

	public string OnMouse = "squat";
	public string OnMousee = "squat";

	private bool animando;

	void Start () {

		GetComponent<AudioSource> ();

		// The local factory hides the string field of the same name; this.factory below is that
		// string, passed as the name of the armature to build.
		var factory = DragonBones.UnityFactory.factory;
		factory.autoSearch = true;
		factory.LoadData(data, false,0.01f,1f);

		this.animacionn = factory.BuildArmatureComponent(this.factory, null, null, null, gameObject, false);

	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		animacionn.animation.Play(OnMouse,-1);
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		animacionn.animation.Play(OnMousee,-1);
	}
}
