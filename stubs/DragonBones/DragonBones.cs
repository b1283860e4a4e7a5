// Stand-in for the DragonBones runtime for Unity: it renders nothing. The factory keeps the data it
// is given and builds an armature component on an object; an armature's animation records what plays.
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
	public class UnityDragonBonesData { }

	public class Armature { }

	public class Animation
	{
		/// <summary>The animation now playing.</summary>
		public string lastAnimationName { get; private set; }

		public void Play(string animationName, int playTimes = -1) => lastAnimationName = animationName;
	}

	public class UnityArmatureComponent : MonoBehaviour
	{
		public string armatureName;
		public Armature armature;
		public readonly Animation animation = new Animation();
	}

	public class UnityFactory
	{
		/// <summary>The one factory that every script shares.</summary>
		public static readonly UnityFactory factory = new UnityFactory();

		public bool autoSearch;
		public readonly List<UnityDragonBonesData> loaded = new List<UnityDragonBonesData>();

		public UnityDragonBonesData LoadData(UnityDragonBonesData data, bool isUGUI = false, float armatureScale = 0.01f, float texScale = 1f)
		{
			loaded.Add(data);
			return data;
		}

		/// <summary>Returns the object's armature component, added the first time, for the named armature.</summary>
		public UnityArmatureComponent BuildArmatureComponent(string armatureName, string dragonBonesName, string skinName, string textureAtlasName, GameObject gameObject, bool isUGUI)
		{
			var component = gameObject.GetComponent<UnityArmatureComponent>() ?? gameObject.AddComponent<UnityArmatureComponent>();
			component.armatureName = armatureName;
			component.armature = new Armature();
			return component;
		}
	}
}
