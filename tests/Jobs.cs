// One test a job of the game, each playing the example's levels through the stand-in's frame loop.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads its level afresh because Engine keeps its objects, level and quit flag in static
/// fields.
/// </summary>
public class Jobs {
	/// <summary>
	/// Clears quitting, which a menuQuits run leaves set and which Main's loop checks; Engine.load
	/// drops the old objects and pending coroutines.
	/// </summary>
	private static void load(string level) {
		Engine.builder = Program.build;
		Engine.quitting = false;
		Engine.load(level);
	}

	// Commands as a player types them; ';' parts one from the next.
	private static void play(string commands) {
		// Fails the test on any unknown command. A parse error in a number throws instead, since
		// only Main catches those.
		foreach (var command in commands.Split(';')) Assert.True(Program.command(command));
	}

	/// <summary>
	/// repeat("click Bush", 3) gives "click Bush;click Bush;click Bush".
	/// </summary>
	private static string repeat(string command, int times) => string.Join(";", Enumerable.Repeat(command, times));
	private static GameObject find(string name) => GameObject.Find(name);
	private static string text(string name) => find(name).GetComponent<TextMesh>().text;
	private static bool playing(string name) => find(name).GetComponent<ParticleSystem>().isPlaying;
	private static int played(string name) => find(name).GetComponent<AudioSource>().played;

	[Fact]
	public void introLoadsTheMenuAfterThreeSeconds() {
		load("intro");
		play("wait 2.9");
		Assert.Equal("intro", Engine.level);
		// 174 frames, then 12 more, so the menu must load after 2.9 s and by about 3.1 s of play.
		play("wait 0.2");
		Assert.Equal("alkuscene", Engine.level);
	}

	[Fact]
	public void menuStartsTheSessionOrTheTutorialAndShowsTheHighScore() {
		// With no PlayerPrefs.txt, GetInt returns 0 for any key, so the high score starts at 0;
		// File.Delete does nothing when the file is absent.
		File.Delete("PlayerPrefs.txt");
		load("alkuscene");
		// Scripts get Start only inside a frame, so a short wait lets them run before the text is
		// read.
		play("wait 0.1");
		Assert.Equal("0", text("High Score"));
		play("click start");
		Assert.Equal("saunascene", Engine.level);
		// The click loaded saunascene, so the menu is loaded again.
		load("alkuscene");
		play("click tutorial");
		Assert.Equal("tutorial", Engine.level);
	}

	[Theory]
	[InlineData("click quit")]
	[InlineData("escape")]
	public void menuQuits(string command) {
		load("alkuscene");
		play(command);
		Assert.True(Engine.quitting);
	}

	[Theory]
	[InlineData("tutorial", "escape")]
	[InlineData("saunascene", "escape")]
	[InlineData("endscene", "escape")]
	[InlineData("endscene2", "escape")]
	[InlineData("tutorial", "click back")]
	[InlineData("endscene", "click back")]
	[InlineData("endscene2", "click back")]
	public void backToMenu(string level, string command) {
		load(level);
		play(command);
		Assert.Equal("alkuscene", Engine.level);
	}

	[Fact]
	public void sessionStartsAndTicksEveryTwoSeconds() {
		load("saunascene");
		play("wait 0.1");
		// wood and heat are read straight from the points type, not from any object.
		Assert.Equal(("0", "300", 150, 0), (text("score"), text("New Text 3"), points.wood, points.heat));
		play("click bucket;wait 2");
		Assert.Equal(("60", "259", 145, 7), (text("score"), text("New Text 3"), points.wood, points.heat));
	}

	[Fact]
	public void sessionEnds() {
		foreach (var (ending, commands) in new[] {
			("preend1", "wait 62.5"),
			("preend2", repeat("click Bush", 7)),
			("preend2", repeat("click bucket", 7) + ";wait 40.5"),
			("preend3", repeat("click bucket", 7) + ";click 40oz beer;" + repeat("click bucket", 3) + ";click 40oz beer;click bucket")
		}) {
			load("saunascene");
			play(commands);
			Assert.Equal(ending, Engine.level);
		}
	}

	[Fact]
	public void pouringWater() {
		load("saunascene");
		play("click bucket");
		Assert.Equal((260, 50, 10), (points.life, points.score, points.heat));
		Assert.True(playing("Stream"));
		Assert.Equal(1, played("bucket"));
		// Right after the click, the bucket is raised and tilted; six frames later both values are
		// back at 0.
		Assert.Equal((1f, 1f), (find("bucket").transform.position.y, find("bucket").transform.rotation.x));
		play("wait 0.1");
		Assert.Equal((0f, 0f), (find("bucket").transform.position.y, find("bucket").transform.rotation.x));
	}

	[Theory]
	[InlineData("Bush", 250, 55, 4)]
	[InlineData("40oz beer", 410, -50, 2)]
	public void whiskingAndDrinking(string name, int life, int score, float lift) {
		load("saunascene");
		play("wait 0.1;click " + name);
		Assert.Equal((life, score), (points.life, points.score));
		Assert.Equal(1, played(name));
		var moved = find(name).transform;
		// Read in the click's own frame, the object is lifted and tilted; six frames later x, y
		// and the tilt are back at 0.
		Assert.Equal((1f, lift, 1f), (moved.position.x, moved.position.y, moved.rotation.z));
		play("wait 0.1");
		Assert.Equal((0f, 0f, 0f), (moved.position.x, moved.position.y, moved.rotation.z));
	}

	[Fact]
	public void firesGoOutAsTheWoodRunsLow() {
		load("saunascene");
		foreach (var (fire, wood) in new[] { ("Fire_06", 100), ("Fire_05", 60), ("Fire_03", 40), ("Fire_04", 10) }) {
			while (points.wood > wood) play("wait 1");
			Assert.True(playing(fire));
			play("wait 2");
			Assert.False(playing(fire));
		}
	}

	[Fact]
	public void stoveLightFollowsTheHeat() {
		load("saunascene");
		play("click bucket");
		// Compared to three decimal places.
		Assert.Equal(1f, find("stove").GetComponent<Light>().intensity, 3);
	}

	[Fact]
	public void explosionsOncePerThousand() {
		load("saunascene");
		play("wait 0.1");
		// score is set directly on points between frames, past a thousand, with no water poured.
		points.score = 1001;
		play("wait 0.1");
		Assert.True(playing("explosion"));
		play("wait 0.5");
		Assert.False(playing("explosion"));
		Assert.Equal(1, played("explosion"));
		points.score = 3001;
		play("wait 0.1");
		// played is a running total since this load: 1 after the first crossing, 3 after 3001 and
		// 8 after 9000.
		Assert.Equal(3, played("explosion"));
		points.score = 9000;
		play("wait 0.1");
		Assert.Equal(8, played("explosion"));
	}

	[Theory]
	[InlineData("preend1", "endscene")]
	[InlineData("preend2", "endscene")]
	[InlineData("preend3", "endscene2")]
	public void preEndLevelsPlayASoundAndLoadTheEnd(string level, string end) {
		load(level);
		var sound = find("sound").GetComponent<AudioSource>();
		// 54 frames, then 12 more, so the sound and the end level must come between 0.9 s and 1.1
		// s.
		play("wait 0.9");
		Assert.Equal((level, 0), (Engine.level, sound.played));
		play("wait 0.2");
		Assert.Equal((end, 1), (Engine.level, sound.played));
	}

	[Fact]
	public void endLevelsShowTheScoreAndSaveOnlyABetterOne() {
		File.Delete("PlayerPrefs.txt");
		// Set before load because the end level reads the score left from the session. 120 beats
		// the empty file's 0 and is saved, while the 80 in the second end is not.
		points.score = 120;
		load("endscene");
		play("wait 0.1");
		Assert.Equal("120", text("New Text 3"));
		points.score = 80;
		load("endscene2");
		// Waits after back so that the menu's scripts run their Start before High Score is read.
		play("wait 0.1;click back;wait 0.1");
		Assert.Equal("120", text("High Score"));
	}

	[Fact]
	public void cameraTurnsWithTheDragWithinItsHeight() {
		load("saunascene");
		var camera = find("Main Camera").transform;
		// The turn about the vertical axis, from where the camera starts.
		float angle() => (float) (Math.Atan2(-camera.position.x, -camera.position.z) * 180 / Math.PI);
		play("mouse 300 300;drag 4 0");
		// A 4-pixel drag turns it by about 8 degrees, compared to two decimal places.
		Assert.Equal(8f, angle(), 2);
		play("wait 2");
		// The angle is read afresh after two seconds, and a drag of -4 must then take 8 degrees
		// off it.
		var after = angle();
		play("wait 1;drag -4 0");
		Assert.Equal(after - 8, angle(), 2);
		// Dragging far down and then far up shows the height held between 0 and 5.
		play("drag 0 -1000");
		Assert.Equal(5f, camera.position.y);
		play("drag 0 2000");
		Assert.Equal(0f, camera.position.y);
		// (50, 30) lies inside the button's inset, and a drag that starts there leaves the camera
		// where it was.
		play("wait 2;mouse 50 30");
		var still = angle();
		play("drag 4 0");
		Assert.Equal(still, angle(), 2);
	}

	[Fact]
	public void guiButtonFlashesSwitchesTexturesAndShowsItsText() {
		load("saunascene");
		play("mouse 50 30");
		// Hovering at (50, 30) gives the label the button's text at an offset of (80, 30).
		Assert.Equal(("Heat the stove", 80f, 30f), (find("label").GetComponent<GUIText>().text, find("label").GetComponent<GUIText>().pixelOffset.x, find("label").GetComponent<GUIText>().pixelOffset.y));
		var button = find("button").GetComponent<GUITexture>();
		play("click;wait 0.1");
		Assert.Equal("steam", button.texture.name);
		Assert.True(button.pixelInset.width > 120 && button.color.b > 0.6f);
		// The inset grows about its centre, which stays at 20 + 100 / 2 = 70.
		Assert.Equal(70f, button.pixelInset.x + button.pixelInset.width / 2, 3);
		play("wait 1");
		// One second later, the inset is back at its first size and place.
		Assert.Equal((20f, 100f, 40f), (button.pixelInset.x, button.pixelInset.width, button.pixelInset.height));
		// A second click turns the texture back, and moving off the button clears the label.
		play("click;mouse 300 300");
		Assert.Equal("sauna", button.texture.name);
		Assert.Equal("", find("label").GetComponent<GUIText>().text);
	}

	[Fact]
	public void streamSitsStill() {
		load("saunascene");
		play("wait 0.1");
		Assert.NotNull(find("Stream").GetComponent<stream>());
		// The stream has its script, yet it stays stopped until water is poured.
		Assert.False(playing("Stream"));
	}
}
