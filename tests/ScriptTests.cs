/*
 * Unit checks of the smaller scripts, each built on bare objects with Add and driven either by
 * direct calls or by Frames of 0.25 s each. SceneTest's build list is "0", "1", "6", "7", "Taxi",
 * "StevenIntro", so scene "0" is active at the start and a requested load lands only at the end of
 * the next frame. Keys pressed through Input last for that one frame.
 */
using System;
using System.Linq;
using DragonBones;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScriptTests : SceneTest
{
	[Fact]
	public void IntrosShowAndHideAfterTiempo()
	{
		var target = new GameObject("intro");
		target.SetActive(false);
		var show = Add<activeeintro>();
		show.tiempo = 1;
		show.tetasM = target;
		var hide = Add<desativeintro>();
		hide.tiempo = 1;
		hide.tetasM = hide.gameObject;
		// Four frames bring Time.time to exactly 1 s with nothing switched yet; the switch must
		// come on the fifth frame, at 1.25 s.
		Frames(4);
		Assert.False(target.activeSelf);
		Assert.True(hide.gameObject.activeSelf);
		Frames(1);
		Assert.True(target.activeSelf);
		Assert.False(hide.gameObject.activeSelf);
	}

	[Fact]
	public void DesactiveStartHidesItsTarget()
	{
		var target = new GameObject("tetas");
		Add<DesactiveStart>().tetasM = target;
		// Add already ran Awake as the component was attached; this frame runs Start.
		Frames(1);
		Assert.False(target.activeSelf);
	}

	[Fact]
	public void MoveteMovesLeftAndBack()
	{
		var mover = Add<Movete>();
		mover.tetasM = new GameObject("tetas");
		// With no parent, position equals localPosition; mover must take x from 100 to -300, 400
		// to the left, and desmover must bring it back.
		mover.tetasM.transform.localPosition = new Vector3(100, 50, 0);
		mover.mover();
		Assert.Equal(new Vector3(-300, 50, 0), mover.tetasM.transform.position);
		mover.desmover();
		Assert.Equal(new Vector3(100, 50, 0), mover.tetasM.transform.position);
	}

	[Fact]
	public void ChangeShowsOnlyTheChosenObject()
	{
		var chooser = Add<change>();
		var shown = new[] { chooser.tetas1 = new GameObject("1"), chooser.tetas2 = new GameObject("2"), chooser.tetas3 = new GameObject("3"), chooser.tetas4 = new GameObject("4") };
		var choices = new Action[] { chooser.sumar1, chooser.sumar2, chooser.sumar3, chooser.sumar4 };
		for (int n = 0; n < 4; n++)
		{
			choices[n]();
			Frames(1);
			// After each choice and one frame, exactly its own object is shown and the other three
			// are hidden.
			Assert.Equal(new[] { n }, Enumerable.Range(0, 4).Where(i => shown[i].activeSelf));
		}
	}

	[Fact]
	public void AnimationSetsTheMoveFlag()
	{
		var mover = Add<animation>();
		mover.m_Animator = mover.gameObject.AddComponent<Animator>();
		mover.mover();
		Assert.True(mover.m_Animator.GetBool("move"));
		mover.nomover();
		Assert.False(mover.m_Animator.GetBool("move"));
	}

	[Fact]
	public void OdioFindsActiveHandsOnly()
	{
		// The third hand is inactive, and GameObject.Find in this engine skips inactive objects,
		// so its field must stay null.
		var hands = new[] { new GameObject("m1"), new GameObject("m2"), new GameObject("m3"), new GameObject("m4") };
		hands[2].SetActive(false);
		var finder = Add<odio>();
		Frames(1);
		Assert.Equal(new[] { hands[0], hands[1], null, hands[3] }, new[] { finder.hand1, finder.hand2, finder.hand3, finder.hand4 });
	}

	[Fact]
	public void HumoShowsInTheColourAndCloses()
	{
		var smoke = new GameObject("humo", typeof(Animator), typeof(Image)).AddComponent<humo>();
		smoke.anim = smoke.GetComponent<Animator>();
		smoke.img = smoke.GetComponent<Image>();
		smoke.anim.Play("humo");
		smoke.gameObject.SetActive(false);
		smoke.Mostrar(new Color(1, 0, 0));
		Assert.True(smoke.gameObject.activeSelf);
		Assert.Equal(new Color(1, 0, 0), smoke.img.color);
		// The state no longer reads "humo"; in this Animator only Play or Rebind can change it.
		Assert.False(smoke.anim.GetCurrentAnimatorStateInfo(0).IsName("humo"));
		smoke.Cerrar();
		Assert.False(smoke.gameObject.activeSelf);
	}

	static ListaStrings Words()
	{
		// The Animator sits on the list object and the Text on a separate one.
		var list = new GameObject("lista", typeof(Animator)).AddComponent<ListaStrings>();
		list.palabras = new[] { "a", "b", "c" };
		list.texto = new GameObject("texto").AddComponent<Text>();
		return list;
	}

	[Fact]
	public void ListaStringsCyclesOnSpaceAndOncePerChange()
	{
		var list = Words();
		Frames(1);
		Assert.Equal("a", list.texto.text);
		foreach (var word in new[] { "b", "c", "a" })
		{
			// A pressed key counts in the next frame only, since the end of that frame clears it.
			Input.PressKey(KeyCode.Space);
			Frames(1);
			Assert.Equal(word, list.texto.text);
		}
		// Twelve idle frames, 3 s, pass before the Change state is played.
		Frames(12);
		list.anim.Play("Change");
		Frames(1);
		Assert.Equal("b", list.texto.text);
		// Under Change the word advances on the first frame, holds for eight more and advances
		// again on the ninth, 2.25 s later; the state itself stays "Change", since nothing plays
		// another.
		Frames(8);
		Assert.Equal("b", list.texto.text);
		Frames(1);
		Assert.Equal("c", list.texto.text);
	}

	[Fact]
	public void ChangeTextAdvancesOnTAndCambiar()
	{
		var list = Words();
		var changer = Add<ChangeText>();
		Frames(1);
		Input.PressKey(KeyCode.T);
		Frames(1);
		Assert.Equal("b", list.texto.text);
		// Cambiar acts at once, without a frame.
		changer.Cambiar();
		Assert.Equal("c", list.texto.text);
	}

	[Fact]
	public void ButtonAndResetAnimationBuildTheirArmatureAndPlay()
	{
		var button = Add<Button>();
		button.factory = "boton";
		button.OnMouse = "sobre";
		button.OnMousee = "fuera";
		var reset = Add<ResetAnimation>();
		reset.factory = "reset";
		reset.OnMouse = "toque";
		// The fields are set after Awake has run, so the armature named "boton" can only be built
		// in this frame; the factory reuses the object's armature component, so animacionn must be
		// that same component.
		Frames(1);
		Assert.Same(button.GetComponent<UnityArmatureComponent>(), button.animacionn);
		Assert.Equal("boton", button.animacionn.armatureName);
		button.OnPointerEnter(null);
		Assert.Equal("sobre", button.animacionn.animation.lastAnimationName);
		button.OnPointerExit(null);
		Assert.Equal("fuera", button.animacionn.animation.lastAnimationName);
		Assert.Equal("reset", reset.GetComponent<UnityArmatureComponent>().armatureName);
		reset.lotoque();
		Assert.Equal("toque", reset.animacionn.animation.lastAnimationName);
	}

	[Fact]
	public void ObligadoPlaysAfterContador()
	{
		var forced = Add<Obligado>();
		forced.contador = 0.5f;
		forced.OnMouse = "ya";
		forced.animacionn = forced.gameObject.AddComponent<UnityArmatureComponent>();
		// UnityFactory.factory is static and Engine.Reset never clears its list, so the count is
		// taken before and compared after.
		var loads = UnityFactory.factory.loaded.Count;
		// With contador 0.5, two frames (0.5 s) play nothing and the third (0.75 s) plays "ya"; by
		// eleven frames, 2.75 s, exactly one more data set has been loaded.
		Frames(2);
		Assert.Null(forced.animacionn.animation.lastAnimationName);
		Frames(1);
		Assert.Equal("ya", forced.animacionn.animation.lastAnimationName);
		Frames(8);
		Assert.Equal(loads + 1, UnityFactory.factory.loaded.Count);
	}

	[Fact]
	public void ButtonsLoadTheirScenes()
	{
		var buttons = new GameObject("botones");
		// Each action adds its script to the same object and calls it at once; the load it asks
		// for lands at the end of the next frame. Echenas' index 2 is the third name in the build
		// list, "6".
		foreach (var (load, scene) in new (Action, string)[] {
			(() => buttons.AddComponent<Echenas>().LaunchSceneOnButtonClick(2), "6"),
			(() => buttons.AddComponent<Enemy>().cambio(), "Taxi"),
			(() => buttons.AddComponent<Resolution>().resolution3(), "StevenIntro") })
		{
			load();
			Frames(1);
			Assert.Equal(scene, SceneManager.GetActiveScene().name);
		}
	}

	[Fact]
	public void Echenas2LoadsSevenAfterDelayAndShowsTarget()
	{
		var target = new GameObject("tetas");
		target.SetActive(false);
		Add<Echenas2>().tetasM = target;
		// Fourteen frames, 3.5 s, leave scene "0" and the target hidden; the fifteenth, at 3.75 s,
		// both loads "7" and shows the target.
		Frames(14);
		Assert.Equal("0", SceneManager.GetActiveScene().name);
		Assert.False(target.activeSelf);
		Frames(1);
		Assert.Equal("7", SceneManager.GetActiveScene().name);
		// The target is not kept across loads, so the load takes it out of the engine's object
		// list, yet its own active flag can still be read.
		Assert.True(target.activeSelf);
	}

	[Fact]
	public void EnemyOpensEachPageOnPcAndWeb()
	{
		var links = Add<Enemy>();
		foreach (var pair in new[] { "MobilWeb PC", "MobilWebHonne PCHonne", "MobilWebTwitter PCTwitter", "MobilWes PCWes",
			"MobilIstagran PCIstagran", "MobilMikael PCIsMikael", "MobilVioleta PCIsVioleta", "MobilEvreVia PCIsEvreVia" })
		{
			// Both are cleared so that each pair is checked on its own values.
			Application.openedURL = Application.evaluated = null;
			foreach (var name in pair.Split(' ')) typeof(Enemy).GetMethod("abrirweb" + name).Invoke(links, null);
			// After both methods of a pair run, the evaluated script must be window.open of the
			// address given to OpenURL, with a trailing slash dropped.
			Assert.Equal("window.open(\"" + Application.openedURL.TrimEnd('/') + "\")", Application.evaluated);
		}
	}

	[Fact]
	public void ResolutionMenuSetsSizesAndHalfResolution()
	{
		var menu = Add<Resolution>();
		Frames(1);
		// Start leaves a 480 x 768 window.
		Assert.Equal((480, 768, false), (Screen.width, Screen.height, Screen.fullScreen));
		foreach (var (choose, size) in new (Action, (int, int, bool))[] {
			(menu.resolution1, (800, 600, false)), (menu.resolution4, (1280, 720, false)),
			(menu.resolution2, (1280, 720, true)), (menu.resolution5, (1920, 1080, false)) })
		{
			choose();
			Assert.Equal(size, (Screen.width, Screen.height, Screen.fullScreen));
		}
		Add<SetHalfResolution>();
		Frames(1);
		// 960 x 540 full screen is half of the 1920 x 1080 that Screen.currentResolution gives in
		// this engine.
		Assert.Equal((960, 540, true), (Screen.width, Screen.height, Screen.fullScreen));
	}

	static GameObject Music()
	{
		var music = new GameObject("music") { tag = "music" };
		music.AddComponent<DontDestroy>();
		return music;
	}

	[Fact]
	public void DontDestroyKeepsOneMusicAcrossLoads()
	{
		var first = Music();
		// Each load creates a fresh music object, as a scene holding one would.
		SceneManager.sceneLoaded += scene => Music();
		SceneManager.LoadScene("1");
		// The first frame ends with the load and the copy it makes; after the second frame only
		// the first object may remain under the tag.
		Frames(2);
		Assert.Equal(new[] { first }, GameObject.FindGameObjectsWithTag("music"));
	}

	[Fact]
	public void FadesFollowTheActiveScene()
	{
		var music = new GameObject("music", typeof(Animator), typeof(AudioSource));
		// The object is kept across loads so that the fade scripts on it see every scene change.
		UnityEngine.Object.DontDestroyOnLoad(music);
		var fade = music.AddComponent<EasyFadeIn>();
		fade.m_Animator = music.GetComponent<Animator>();
		fade.m_Animator.SetBool("music", true);
		music.AddComponent<fadein2>().m_MyAudioSource = music.GetComponent<AudioSource>();
		var volume = music.GetComponent<AudioSource>();
		volume.volume = 0.5f;
		Frames(1);
		// In scene "0" the flag stays on and the volume stays at 0.5.
		Assert.Equal((true, 0.5f), (fade.m_Animator.GetBool("music"), volume.volume));
		SceneManager.LoadScene("1");
		// Two frames: the load lands at the end of the first, and the second lets the scripts run
		// in the new scene.
		Frames(2);
		Assert.Equal((false, 1f), (fade.m_Animator.GetBool("music"), volume.volume));
		SceneManager.LoadScene("6");
		Frames(2);
		Assert.Equal((true, 0f), (fade.m_Animator.GetBool("music"), volume.volume));
	}

	[Fact]
	public void PlayStartsEverySoundSpot()
	{
		var spots = new GameObject("spots", typeof(AudioSource)) { tag = "SoundSpots" };
		new GameObject("spot", typeof(AudioSource)).transform.parent = spots.transform;
		var player = Add<play>();
		Frames(1);
		player.playe();
		// Two sources: the tagged object's own and its child's.
		Assert.Equal(2, player.aSource.Length);
		Assert.All(spots.GetComponentsInChildren<AudioSource>(), source => Assert.True(source.isPlaying));
	}

	[Fact]
	public void ActiveTistSongPlaysAfterTheDelay()
	{
		var song = Add<ActiveTistSong>();
		song.Audio = song.gameObject.AddComponent<AudioSource>();
		song.TimeSongTist = 0.5f;
		// OnMouseDown is called directly; with TimeSongTist 0.5 the sound must not be playing
		// after one frame (0.25 s) and must be after the second (0.5 s).
		song.OnMouseDown();
		Frames(1);
		Assert.False(song.Audio.isPlaying);
		Frames(1);
		Assert.True(song.Audio.isPlaying);
	}

	[Fact]
	public void SonidonuStopsItsSourceAndSwitchesArmatureSounds()
	{
		var own = new GameObject("sonido", typeof(AudioSource)).GetComponent<AudioSource>();
		own.Play();
		var sound = own.gameObject.AddComponent<Sonidonu>();
		// Two objects share the name Armature4, one of them inactive, and Armature5 is inactive
		// too.
		var four = new[] { new GameObject("Armature4", typeof(AudioSource)), new GameObject("Armature4", typeof(AudioSource)) };
		var five = new GameObject("Armature5", typeof(AudioSource));
		four[1].SetActive(false);
		five.SetActive(false);
		// By the end of this frame the source on Sonidonu's own object has stopped.
		Frames(1);
		Assert.False(own.isPlaying);
		bool[] Enabled() => four.Append(five).Select(g => g.GetComponent<AudioSource>().enabled).ToArray();
		sound.audioControl();
		// Inactive objects change as well, so these calls reach objects that GameObject.Find in
		// this engine would skip.
		Assert.Equal(new[] { false, false, true }, Enabled());
		sound.audioControl2();
		Assert.Equal(new[] { false, false, false }, Enabled());
		sound.audioContro3();
		Assert.Equal(new[] { true, true, false }, Enabled());
		sound.audioControl4();
		Assert.Equal(new[] { true, true, true }, Enabled());
	}
}
