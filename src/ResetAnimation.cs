/*
 * Builds a DragonBones armature on this object at start, the same way Button does. lotoque plays
 * OnMouse on it, so it must not be called before Start has assigned animacionn.
 */
using DragonBones;
using UnityEngine;
using System.Collections;

public class ResetAnimation : MonoBehaviour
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


	private bool animando;


	void Start () {
		
		GetComponent<AudioSource> ();

		var factory = DragonBones.UnityFactory.factory;
		factory.autoSearch = true;
		factory.LoadData(data, false,0.01f,1f);

		

		this.animacionn = factory.BuildArmatureComponent(this.factory, null, null, null, gameObject, false);


	}
	public void lotoque(){
	
		animacionn.animation.Play(OnMouse,-1);
	}

	/// <summary>
	/// Raises animando for countUser seconds; the animacion argument is not used.
	/// </summary>
	public IEnumerator comenzarAnimacion(string animacion, float countUser)
	{
		// As an iterator this body runs only when passed to StartCoroutine; a direct call only
		// creates the enumerator.
		animando = true;
		yield return new WaitForSeconds(countUser);
		animando = false;
	}
}
