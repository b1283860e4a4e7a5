// The host's part of the potion screen, which Unity does from its scene file, its EventSystem and its
// player loop: it lays out the screen's objects, sends pointer events and runs frames, playing typed
// commands through the scripts and printing what they did.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DragonBones;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PotionScreen
{
	/// <summary>
	/// Length of one simulated frame, 1/60 s; every frame that Run advances moves Time.time on by
	/// this much.
	/// </summary>
	const float frame = 1f / 60f;
	public pociones poci;
	public zona panel;
	GameObject character;
	GameObject[] antidotes;
	/// <summary>
	/// targets lists the objects a pointer can hit, in drawing order, so a later entry lies on top
	/// of an earlier one; hovered holds the object last found under the pointer, followed by its
	/// parents.
	/// </summary>
	List<GameObject> targets, hovered = new List<GameObject>();
	/// <summary>
	/// The object that got the last pointer-down; pointer-up goes to it even when the pointer has
	/// since moved elsewhere.
	/// </summary>
	GameObject pressed;
	readonly PointerEventData pointer = new PointerEventData();

	public PotionScreen()
	{
		// Reset replaces the build list with the single scene "pociones" and clears sceneLoaded,
		// so the handler below is the only one and a reload rebuilds this same layout.
		Engine.Reset("pociones");
		SceneManager.sceneLoaded += scene => Build();
		Build();
	}

	/// <summary>Lays out the screen as its scene does and sets the fields the scene sets.</summary>
	public void Build()
	{
		// A rebuild follows a scene load that removed the old objects, so hover and press state
		// that still points at them is dropped.
		hovered.Clear();
		pressed = null;
		var canvas = Place("Canvas", null, 0, 0, 800, 600);
		character = Place("Armature", canvas, 560, 300, 240, 400, typeof(UnityArmatureComponent));
		poci = Place("pociones", canvas, 0, 0, 0, 0, typeof(pociones)).GetComponent<pociones>();
		poci.rt = (RectTransform)character.transform;
		poci.sca = 1;
		poci.colorhumo = new[] { new Color(0.4f, 1, 0.4f), new Color(0.7f, 0.3f, 1), new Color(1, 0.5f, 0.7f), new Color(1, 1, 1) };
		poci.audat = Enumerable.Range(0, 6).Select(i => Place("pista" + i, canvas, 0, 0, 0, 0, typeof(AudioSource)).GetComponent<AudioSource>()).ToArray();
		poci.m_MyAudioSource = Place("efecto", canvas, 0, 0, 0, 0, typeof(AudioSource)).GetComponent<AudioSource>();
		poci.animm = Place("cursor", canvas, 0, 0, 0, 0, typeof(UnityArmatureComponent)).GetComponent<UnityArmatureComponent>();
		poci.au1 = Place("musica1", canvas, 0, 0, 0, 0);
		poci.au2 = Place("musica2", canvas, 0, 0, 0, 0);
		// The smoke covers the whole 800 x 600 canvas and starts hidden; State prints it as "off"
		// until a script activates it.
		var smoke = Place("humo", canvas, 560, 300, 800, 600, typeof(humo), typeof(Animator), typeof(Image));
		poci.hum = smoke.GetComponent<humo>();
		poci.hum.anim = smoke.GetComponent<Animator>();
		poci.hum.img = smoke.GetComponent<Image>();
		smoke.SetActive(false);
		var zone = Place("zona", canvas, 150, 300, 300, 600, typeof(zona), typeof(Animator));
		panel = zone.GetComponent<zona>();
		panel.rt = (RectTransform)zone.transform;
		panel.anim = zone.GetComponent<Animator>();
		// The zone comes first so that any flask or antidote inside it wins the hit test over the
		// panel itself.
		targets = new List<GameObject> { zone };
		poci.poc = new pocion[6];
		antidotes = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// Two columns and three rows around the zone's centre: bottle 0 gets (-70, 180),
			// bottle 3 (70, 0), bottle 5 (70, -180); with the zone at (150, 300) their world
			// positions are (80, 480), (220, 300) and (220, 120).
			float x = i % 2 * 140 - 70, y = 180 - i / 2 * 180;
			var bottle = Place("pocion" + i, zone, x, y, 100, 140);
			var icon = Place("icono", bottle, 0, 0, 100, 140);
			var flask = Place("frasco", bottle, 0, 0, 100, 140, typeof(frasco), typeof(UnityArmatureComponent));
			flask.GetComponent<frasco>().anim = flask.GetComponent<UnityArmatureComponent>();
			antidotes[i] = Place("antidoto" + i, zone, x, y, 100, 140, typeof(antidoto));
			antidotes[i].GetComponent<antidoto>().poci = poci;
			antidotes[i].SetActive(false);
			targets.Add(flask);
			poci.poc[i] = new pocion { rtpoc = (RectTransform)bottle.transform, rtico = (RectTransform)icon.transform,
				rtico2 = (RectTransform)flask.transform, antidoto = antidotes[i], anim = flask.GetComponent<UnityArmatureComponent>() };
		}
		// Antidotes follow all the flasks, so an active antidote is hit instead of the flask
		// beneath it.
		targets.AddRange(antidotes);
	}

	static GameObject Place(string name, GameObject parent, float x, float y, float width, float height, params Type[] components)
	{
		// RectTransform is always appended, so every placed object gets one and the casts hold.
		// Each script component is woken as it is created here, before Build sets its fields; its
		// Start waits for the next frame.
		var placed = new GameObject(name, components.Append(typeof(RectTransform)).ToArray());
		var rect = (RectTransform)placed.transform;
		rect.parent = parent?.transform;
		rect.anchoredPosition = new Vector2(x, y);
		rect.sizeDelta = new Vector2(width, height);
		return placed;
	}

	/// <summary>Runs one command and returns what the screen shows after it.</summary>
	public string Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
		// The command is the first word plus the count of numbers after it, so "wait 0.5" becomes
		// "wait1"; a word that fails to parse as an invariant-culture number gives NaN, and that
		// or an empty line gives "", which no command matches.
		var command = words.Length == 0 || numbers.Any(float.IsNaN) ? "" : words[0] + numbers.Length;
		if (!new[] { "move2", "down0", "up0", "wait1", "reload0" }.Contains(command)) return "unknown command: " + line;
		// The pointer moves before Hover, so the enter and exit events already see the new
		// position.
		if (command == "move2") Input.mousePosition = new Vector3(numbers[0], numbers[1], 0);
		Hover();
		switch (command)
		{
			case "down0":
				Input.SetButton(true);
				// hovered starts with the topmost object, so the press goes to it rather than to
				// one of its parents.
				pressed = hovered.FirstOrDefault();
				Send<IPointerDownHandler>(pressed, h => h.OnPointerDown(pointer));
				break;
			case "up0":
				Input.SetButton(false);
				Send<IPointerUpHandler>(pressed, h => h.OnPointerUp(pointer));
				pressed = null;
				break;
			case "wait1":
				// A wait of t seconds runs ceil(t / frame) frames in all, counting the one after
				// the switch: for 0.1 s, 0.1 / (1/60) is 6, the loop runs 5 and the last step one
				// more. The 0.001 keeps float error from turning 6 into 7.
				for (int i = 1; i < Math.Ceiling(numbers[0] / frame - 0.001); i++) Engine.Frame(frame);
				break;
			case "reload0":
				// LoadScene only records the request; this frame ends by removing the old objects
				// and raising sceneLoaded, so Build runs, and the frame after the switch starts
				// the new scripts.
				SceneManager.LoadScene(SceneManager.GetActiveScene().name);
				Engine.Frame(frame);
				break;
		}
		Engine.Frame(frame);
		return State();
	}

	/// <summary>Sends exit and enter, as an EventSystem does, to the topmost target under the pointer and its parents.</summary>
	void Hover()
	{
		// A target is hit when the pointer, taken relative to the target's world position, falls
		// inside its rect centred there; of all active targets hit, the last in the list wins.
		var top = targets.LastOrDefault(t => t.activeInHierarchy && ((RectTransform)t.transform).rect.Contains(t.transform.InverseTransformPoint(Input.mousePosition)));
		var under = new List<GameObject>();
		for (var t = top?.transform; t != null; t = t.parent) under.Add(t.gameObject);
		// Exits go out before enters, and an object in both lists, such as a shared parent, gets
		// neither.
		foreach (var left in hovered.Except(under)) Send<IPointerExitHandler>(left, h => h.OnPointerExit(pointer));
		foreach (var entered in under.Except(hovered)) Send<IPointerEnterHandler>(entered, h => h.OnPointerEnter(pointer));
		hovered = under;
	}

	static void Send<T>(GameObject target, Action<T> send)
	{
		var handler = target != null && target.activeInHierarchy ? target.GetComponent<T>() : default;
		if (handler != null) send(handler);
	}

	public string Layout()
	{
		var lines = new List<string> { "character at " + At(character), "panel at " + At(panel.gameObject) + FormattableString.Invariant($", {panel.rt.sizeDelta.x} x {panel.rt.sizeDelta.y}") };
		for (int i = 0; i < 6; i++) lines.Add("bottle " + i + " at " + At(poci.poc[i].rtico.gameObject) + ", its antidote at " + At(antidotes[i]));
		return string.Join(Environment.NewLine, lines);
	}

	public string State()
	{
		var smoke = poci.hum.img.color;
		return "form " + pociones.cambio + " | character " + poci.anim.animation.lastAnimationName
			+ " | smoke " + (poci.hum.gameObject.activeSelf ? FormattableString.Invariant($"{smoke.r},{smoke.g},{smoke.b}") : "off")
			+ " | track " + Which(i => !poci.audat[i].mute && poci.audat[i].isPlaying)
			+ " | bottles " + Which(i => poci.poc[i].rtpoc.gameObject.activeSelf)
			+ " | antidotes " + Which(i => antidotes[i].activeSelf)
			+ " | panel " + zona.estado + " " + panel.anim.state;
	}

	static string At(GameObject placed) => FormattableString.Invariant($"({placed.transform.position.x}, {placed.transform.position.y})");

	static string Which(Func<int, bool> shows)
	{
		var which = string.Join(",", Enumerable.Range(0, 6).Where(shows));
		// An empty set prints as "none".
		return which == "" ? "none" : which;
	}

	public static void Main()
	{
		var screen = new PotionScreen();
		Console.WriteLine(screen.Layout());
		for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(screen.Run(line));
	}
}
