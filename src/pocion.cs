using UnityEngine;
using DragonBones;

/// <summary>
/// One bottle of the potion screen as pociones reads it: its rect, the grabbed icon, the icon that
/// carries frasco and its armature, its rest place and its antidote.
/// </summary>
[System.Serializable]
public class pocion {

	public RectTransform rtpoc, rtico, rtico2;
	public Vector2 origen;
	public frasco fr;
	public GameObject antidoto;
	public UnityArmatureComponent anim;

}
