/*
 * Drives the example screen through the same text commands a user would type, then checks the
 * statics of pociones and zona along with the bottles, antidotes, smoke and tracks. SceneTest
 * resets the engine and those statics first; the PotionScreen made in the constructor then resets
 * the engine again with its own scene and builds the layout. Each test therefore starts on a fresh
 * screen with form 1, no selection and the panel in state 1.
 */
using System.Linq;
using Xunit;

/// <summary>The potion screen as the example lays it out, played through its commands.</summary>
public class PotionScreenTests : SceneTest
{
	readonly PotionScreen screen;
	pociones poci => screen.poci;

	public PotionScreenTests() { screen = new PotionScreen(); }

	void Run(params string[] commands)
	{
		// Any command the screen rejects fails the test at once instead of being skipped.
		foreach (var command in commands) Assert.DoesNotContain("unknown", screen.Run(command));
	}

	/// <summary>Bottle i's icon is at (80 + 140 * (i % 2), 480 - 180 * (i / 2)); the character at (560, 300).</summary>
	void Drag(string from, string to) => Run("move " + from, "down", "move " + to, "up");

	/// <summary>
	/// Indexes, in order, of the bottles for which the predicate holds.
	/// </summary>
	int[] Showing(System.Func<pocion, bool> shows) => Enumerable.Range(0, 6).Where(i => shows(poci.poc[i])).ToArray();

	[Fact]
	public void DroppingAPotionOnTheCharacterChangesItsForm()
	{
		// Bottle 1's icon at (220, 480) is dropped on the character.
		Drag("220 480", "560 300");
		Assert.Equal(3, pociones.cambio);
		// A wait of 0.1 s runs six frames; the two asserts pin the animation shown after six and
		// after twelve frames.
		Run("wait 0.1");
		Assert.Equal("1", poci.anim.animation.lastAnimationName);
		Run("wait 0.1");
		Assert.Equal("3", poci.anim.animation.lastAnimationName);
		Assert.True(poci.hum.gameObject.activeSelf);
		Assert.Equal(poci.colorhumo[1], poci.hum.img.color);
		Assert.Equal(new[] { 1 }, Enumerable.Range(0, 6).Where(i => !poci.audat[i].mute && poci.audat[i].isPlaying));
		Assert.Equal(new[] { 0, 2 }, Showing(p => p.rtpoc.gameObject.activeSelf));
		Assert.Equal(new[] { 1 }, Showing(p => p.antidoto.activeSelf));
		Assert.All(poci.poc, p => Assert.Equal(p.origen, p.rtpoc.anchoredPosition));
	}

	[Fact]
	public void DroppingALaterBottleRestoresTheNormalForm()
	{
		// (80, 120) is bottle 4.
		Drag("80 120", "560 300");
		Assert.Equal((-1, 1), (pociones.sel, pociones.cambio));
		Assert.Equal(poci.colorhumo[3], poci.hum.img.color);
		Assert.Equal(poci.poc[4].origen, poci.poc[4].rtpoc.anchoredPosition);
	}

	[Fact]
	public void DroppingFarAwayOnlyReturnsTheBottle()
	{
		Run("move 80 480", "down", "move 400 100");
		// While the button is held, the dragged flask sits exactly at the pointer's world
		// position.
		Assert.Equal(new UnityEngine.Vector3(400, 100, 0), poci.poc[0].rtico2.position);
		Run("up", "wait 0.2");
		Assert.Equal(1, pociones.cambio);
		Assert.Equal(poci.poc[0].origen, poci.poc[0].rtpoc.anchoredPosition);
		Assert.False(poci.hum.gameObject.activeSelf);
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, Showing(p => p.rtpoc.gameObject.activeSelf));
		Assert.Empty(Showing(p => p.antidoto.activeSelf));
	}

	[Fact]
	public void ReleasingOnTheAntidoteUndoesTheForm()
	{
		Drag("80 480", "560 300");
		// The antidote now shown over bottle 0 is on top in the hit test, so this press lands on
		// it and not on the flask.
		Run("move 80 480", "down", "up", "wait 0.2");
		Assert.Equal(1, pociones.cambio);
		Assert.Equal("1", poci.anim.animation.lastAnimationName);
		Assert.Equal(poci.colorhumo[3], poci.hum.img.color);
		Assert.Equal(new[] { 0, 1, 2 }, Showing(p => p.rtpoc.gameObject.activeSelf && p.rtpoc.anchoredPosition.Equals(p.origen) && p.anim.animation.lastAnimationName == "Idle"));
		Assert.Empty(Showing(p => p.antidoto.activeSelf));
	}

	[Fact]
	public void ReloadingKeepsTheForm()
	{
		// (80, 300) is bottle 2; the form it gives must survive a reload, which rebuilds every
		// object.
		Drag("80 300", "560 300");
		Run("reload");
		Assert.Equal("4", poci.anim.animation.lastAnimationName);
		Assert.Equal(new[] { 0, 1 }, Showing(p => p.rtpoc.gameObject.activeSelf));
		Assert.Equal(new[] { 2 }, Showing(p => p.antidoto.activeSelf));
	}

	[Fact]
	public void ThePanelFoldsAwayWithoutActivity()
	{
		// (700, 300) lies outside the zone, which spans x 0 to 300; 2.9 s is 174 frames and the
		// panel must still be in state 1, while 0.2 s more folds it.
		Run("move 700 300", "wait 2.9");
		Assert.Equal(1, zona.estado);
		Run("wait 0.2");
		Assert.Equal((2, "pocioness2"), (zona.estado, screen.panel.anim.state));
		// (220, 120) is over bottle 5, inside the zone.
		Run("move 220 120");
		Assert.Equal((1, "pocioness1"), (zona.estado, screen.panel.anim.state));
		// With the button held, zona.estado stays 1 through 3.5 s outside the zone, longer than
		// the idle time that folded it above.
		Run("wait 0.1", "down", "move 700 550", "wait 3.5");
		Assert.Equal(1, zona.estado);
		Run("up", "move 700 500", "wait 2.9");
		Assert.Equal(1, zona.estado);
		Run("wait 0.2", "reload");
		Assert.Equal((2, "pociones3"), (zona.estado, screen.panel.anim.state));
		Run("move 100 300", "wait 3.2");
		Assert.Equal((2, "pocioness2"), (zona.estado, screen.panel.anim.state));
		Run("wait 3.1");
		Assert.True(screen.panel.tiempo <= 0f);
		Run("move 120 300");
		Assert.Equal((1, "pocioness1"), (zona.estado, screen.panel.anim.state));
	}

	[Fact]
	public void OnlyTheLastThreeBottlesAnimateUnderThePointer()
	{
		// (220, 300) is bottle 3; bottle 0 at (80, 480) gets no animation from hovering alone,
		// only once pressed.
		Run("move 220 300");
		Assert.Equal("Idle", poci.poc[3].anim.animation.lastAnimationName);
		Run("move 80 480");
		Assert.Null(poci.poc[0].anim.animation.lastAnimationName);
		Run("down");
		Assert.Equal("mousesobre", poci.poc[0].anim.animation.lastAnimationName);
	}

	[Fact]
	public void UnknownCommandsRunNothing()
	{
		Assert.Equal("unknown command: jump 1", screen.Run("jump 1"));
		// The x parses to NaN, so the whole line is rejected.
		Assert.StartsWith("unknown", screen.Run("move 1 x"));
	}
}
