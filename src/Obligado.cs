/*
 * After contador seconds, plays OnMouse on the armature component in animacionn. It then loads the
 * DragonBones data and builds an armature on this object, replacing that reference.
 */
using DragonBones;
using UnityEngine;
using System.Collections;

public class Obligado : MonoBehaviour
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


	IEnumerator coroutineA(){
	yield return new WaitForSeconds (contador);
		animacionn.animation.Play(OnMouse,-1);

		var factory = DragonBones.UnityFactory.factory;
		factory.autoSearch = true;
		factory.LoadData(data, false,0.01f,1f);

		this.animacionn = factory.BuildArmatureComponent(this.factory, null, null, null, gameObject, false);

		yield return new WaitForSeconds(contador);		
	}

	void Start () {
		StartCoroutine(coroutineA());
	}

	void Update () {
	}
}
