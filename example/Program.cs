// Does the engine's part: builds each level from the scripts in src/ and plays frames of 1/60 s from
// commands typed one a line, showing the level after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Printed whenever a line is not a known command or one of its numbers fails to parse.
	/// </summary>
	private const string help = "commands: wait SECONDS, click [OBJECT NAME], mouse X Y, drag DX DY, escape";
	/// <summary>
	/// Every frame the host plays lasts this long, so Time.time advances by 1/60 s per frame.
	/// </summary>
	private const float step = 1 / 60f;

	/// <summary>
	/// Each GameObject joins Engine.objects as it is constructed. Components are added in the order
	/// given, and AddComponent first adds any component that a type requires and that is still
	/// missing.
	/// </summary>
	private static GameObject make(string name, params Type[] components) {
		var made = new GameObject(name);
		foreach (var component in components) made.AddComponent(component);
		return made;
	}

	// The levels, with the scripts where the game has them.
	public static void build(string level) {
		switch (level) {
		case "intro":
			make("intro", typeof(starttoalku));
			break;
		case "alkuscene":
			make("start", typeof(startgame));
			make("tutorial", typeof(tutorialclick));
			make("quit", typeof(onclickquit), typeof(quit));
			make("High Score", typeof(TextMesh), typeof(showscore));
			break;
		case "tutorial":
			make("back", typeof(exittomenu), typeof(esctomenu));
			break;
		case "saunascene":
			make("score", typeof(TextMesh), typeof(points), typeof(esctomenu));
			make("New Text 3", typeof(TextMesh));
			make("bucket", typeof(AudioSource), typeof(playonclick));
			make("Stream", typeof(ParticleSystem), typeof(stream));
			make("Bush", typeof(AudioSource), typeof(whip));
			make("40oz beer", typeof(AudioSource), typeof(drink));
			// The four fires start the level already playing.
			foreach (var fire in new[] { "Fire_03", "Fire_04", "Fire_05", "Fire_06" }) make(fire, typeof(ParticleSystem)).GetComponent<ParticleSystem>().Play();
			make("stove", typeof(firedown), typeof(Light), typeof(heatcolor));
			make("explosion", typeof(ParticleSystem), typeof(AudioSource), typeof(explotsion));
			var gui = make("GUI");
			var label = make("label", typeof(GUIText), typeof(clearText));
			var button = make("button", typeof(GUITexture), typeof(buttonSize), typeof(buttonClickFlash), typeof(buttonSwitchTexture), typeof(buttonHoverSetText));
			// Both label and button become children of GUI, the object handed to the camera script
			// below.
			label.transform.parent = button.transform.parent = gui.transform;
			var textures = new[] { new Texture { name = "sauna" }, new Texture { name = "steam" } };
			// The button covers x 20 to 120 and y 20 to 60 in screen pixels, so a pointer at (50,
			// 30) lies over it and one at (300, 300) does not.
			button.GetComponent<GUITexture>().pixelInset = new Rect(20, 20, 100, 40);
			button.GetComponent<GUITexture>().texture = textures[0];
			button.GetComponent<buttonSwitchTexture>().textureList = textures;
			button.GetComponent<buttonHoverSetText>().chooseText = label.GetComponent<GUIText>();
			button.GetComponent<buttonHoverSetText>().textValue = "Heat the stove";
			var camera = make("Main Camera", typeof(cameraViewObject));
			camera.GetComponent<cameraViewObject>().guiObject = gui;
			camera.transform.position = new Vector3(0, 2, -6);
			break;
		case "preend1":
		case "preend2":
			make("sound", typeof(AudioSource), typeof(playlater), typeof(DelayedEndSceneLoader));
			break;
		case "preend3":
			make("sound", typeof(AudioSource), typeof(playlater), typeof(DelayedEndScene2Loader));
			break;
		case "endscene":
		case "endscene2":
			make("New Text 3", typeof(TextMesh), typeof(showpoints), typeof(highscore));
			make("back", typeof(exittomenu), typeof(esctomenu));
			break;
		}
	}

	// Plays the frames of one command; false when it is unknown.
	public static bool command(string line) {
		// Splitting into at most two parts keeps names with spaces whole: "click 40oz beer" gives
		// the verb "click" and the rest "40oz beer".
		var words = line.Trim().Split(' ', 2);
		var rest = words.Length > 1 ? words[1] : "";
		var numbers = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A missing number throws IndexOutOfRangeException and a malformed one throws
		// FormatException; Main treats both as an unknown command.
		float number(int i) => float.Parse(numbers[i], CultureInfo.InvariantCulture);
		switch (words[0]) {
		case "wait":
			// Seconds become a rounded count of frames: wait 2.9 gives 174 frames of 1/60 s, and
			// zero or a negative time plays none.
			for (var frames = Math.Round(number(0) / step); frames > 0; frames--) Engine.frame(step);
			return true;
		case "click":
			// One frame with the button both pressed and held. With no name, or a name that no
			// object has, no object gets OnMouseDown, so only scripts that read the mouse state
			// react.
			Engine.frame(step, press: true, held: true, clicked: rest == "" ? null : GameObject.Find(rest));
			return true;
		case "mouse":
			Engine.frame(step, pointer: new Vector3(number(0), number(1), 0));
			return true;
		case "drag":
			// The pointer moves relative to where it is, with the button held but not newly
			// pressed: from (300, 300), drag 4 0 ends at (304, 300) and makes Mouse X read 4 for
			// that frame.
			Engine.frame(step, held: true, pointer: new Vector3(Input.mousePosition.x + number(0), Input.mousePosition.y + number(1), 0));
			return true;
		case "escape":
			// The key counts as down for this one frame only, since the next frame resets it.
			Engine.frame(step, KeyCode.Escape);
			return true;
		}
		// An empty line lands here too, since its first word is empty.
		return false;
	}

	/// <summary>
	/// Formats up to two decimals and drops trailing zeros: 1.5 prints as 1.5, and 1/3 as 0.33.
	/// </summary>
	private static string v(params float[] values) => "(" + string.Join(", ", values.Select(f => f.ToString("0.##"))) + ")";

	public static void show() {
		Console.WriteLine("level " + Engine.level);
		foreach (var shown in Engine.objects) {
			var p = shown.transform.position;
			var r = shown.transform.rotation;
			var line = "  " + shown.name + " at " + v(p.x, p.y, p.z) + " turned " + v(r.x, r.y, r.z, r.w);
			foreach (var component in shown.components) {
				// Only these engine components print; the game's own scripts add nothing to the
				// line.
				line += component switch {
					TextMesh t => " text " + t.text,
					GUIText t => " label \"" + t.text + "\" at " + v(t.pixelOffset.x, t.pixelOffset.y),
					GUITexture t => " inset " + v(t.pixelInset.width, t.pixelInset.height) + " colour " + v(t.color.r, t.color.g, t.color.b) + " texture " + t.texture?.name,
					ParticleSystem s => s.isPlaying ? " particles playing" : " particles stopped",
					AudioSource s => " sound played " + s.played,
					Light l => " light " + l.intensity.ToString("0.##"),
					_ => ""
				};
			}
			Console.WriteLine(line);
		}
	}

	public static void Main() {
		// Keeps decimal points in printed numbers whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The builder must be set before load, which calls it to fill the new level.
		Engine.builder = build;
		Engine.load("intro");
		show();
		string line;
		// Stops once a script has called Application.Quit or the input ends.
		while (!Engine.quitting && (line = Console.ReadLine()) != null) {
			bool known;
			try {
				known = command(line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				known = false;
			}
			if (known) show();
			else Console.WriteLine(help);
		}
		if (Engine.quitting) Console.WriteLine("the game quit");
	}
}
