// The host: plays Unity's part for the scripts of 10 Seconds of Light on the stand-in engine. It builds each scene
// from placeholder objects (no art), runs the frames and takes typed commands, one a line:
//   click TEXT   down KEY   up KEY   wait SECONDS   look
// After each it prints the scene's name and every GUI control of the last frame. The game's log goes to standard error.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Game {
	static readonly GUISkin skin = new GUISkin();

	public static void Main() {
		Console.Write(Start());
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null) Console.Write(Command(line));
	}

	// the scenes in build order; the game starts in intro
	public static string Start() {
		Application.levels = new[] { "intro", "menu", "level1", "level2", "level3", "level4", "level5", "level6",
			"tutorial1", "tutorial2", "tutorial3", "tutorial4", "levelSelect", "setDifficulty" };
		Application.buildScene = Build;
		Application.scene.Clear();
		Application.LoadLevel(0);
		return Run(1);
	}

	public static string Command(string line) {
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : string.Empty;
		float seconds;
		switch (words[0]) {
		case "click":
			var button = GUI.controls.FirstOrDefault(c => c.kind == "Button" && c.text == arg);
			if (button.text == null) return "no button \"" + arg + "\"\n" + Run(1);
			// the frame of the click, then one that shows what it did
			GUI.click = (button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
			return Run(2);
		case "down":
		case "up":
			Input.Press(arg, words[0] == "down");
			return Run(1);
		case "wait":
			if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) break;
			return Run((int)Math.Round(seconds / Time.deltaTime));
		case "look":
			string screen = Run(1);
			return Look() + screen;
		}
		return "commands: click TEXT, down KEY, up KEY, wait SECONDS, look\n";
	}

	// runs the frames; a scene that the last of them loaded is drawn once before it is shown
	static string Run(int frames) {
		bool loaded = false;
		for (int i = 0; i < Math.Max(frames, 1) && !Application.quitting; i++) loaded = Application.RunFrame();
		if (loaded && !Application.quitting) Application.RunFrame();
		var text = new StringBuilder("== " + Application.loadedLevelName + "\n");
		foreach (var c in GUI.controls) {
			text.AppendLine(c.kind + " (" + F(c.rect.x) + ", " + F(c.rect.y) + ", " + F(c.rect.width) + ", " + F(c.rect.height) + ") " + c.text);
		}
		return text.ToString();
	}

	static string Look() {
		var text = new StringBuilder();
		foreach (GameObject g in Application.scene.Where(g => g.activeSelf)) {
			Vector3 p = g.transform.position;
			text.Append(g.name + " (" + F(p.x) + ", " + F(p.y) + ", " + F(p.z) + ")");
			if (g.light != null) text.Append(g.light.enabled ? " light on" : " light off");
			text.AppendLine();
		}
		return text.ToString();
	}

	static string F(float f) {
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}

	static void Build(string name) {
		if (name == "intro") {
			// a ball that rolls by itself onto the end platform
			GameObject ball = Make("ball", new Vector3(0, .5f, 0), new Vector3(1, 1, 1));
			ball.tag = "Player";
			ball.AddComponent<Rigidbody>().velocity = new Vector3(3, 0, 0);
			Make("floor", new Vector3(4, -.5f, 0), new Vector3(12, 1, 4));
			Make("end platform", new Vector3(8, .5f, 0), new Vector3(2, 2, 2), true).AddComponent<introEnd>();
			Make("camera", new Vector3(0, 7.5f, 0)).AddComponent<introFollow>().player = ball;
			Make("intro").AddComponent<introGUI>().skin2D = skin;
		} else if (name == "menu") {
			Make("menu").AddComponent<menuGUI>().skin2D = skin;
		} else if (name == "levelSelect") {
			Make("level select").AddComponent<levelGUI>().skin2D = skin;
		} else if (name == "setDifficulty") {
			Make("difficulty").AddComponent<difficultyGUI>().skin2D = skin;
		} else {
			BuildPlayScene(name.StartsWith("tutorial"));
		}
	}

	// the layout that the tutorials and levels share, along +x
	static void BuildPlayScene(bool tutorial) {
		GameObject ball = Make("ball", new Vector3(0, .5f, 0), new Vector3(1, 1, 1));
		ball.tag = "Player";
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<playerMovement>();
		ball.AddComponent<Light>().enabled = false;
		ball.AddComponent<playerActions>().mainLight = ball;
		Make("camera", new Vector3(-.8f, 3.1f, -4.6f)).AddComponent<cameraFollow>().player = ball;

		// the bullet prefab: an asset outside the scene
		GameObject bullet = Make("bullet", new Vector3(0, 0, 0), new Vector3(.2f, .2f, .2f));
		Application.scene.Remove(bullet);
		bullet.tag = "bullet";
		Rigidbody bulletBody = bullet.AddComponent<Rigidbody>();
		bulletBody.useGravity = false;
		bullet.AddComponent<projectile>();
		gunAction gun = Make("gun", new Vector3(.6f, .5f, 0)).AddComponent<gunAction>();
		gun.projectile = bulletBody;
		gun.player = ball;

		Make("HUD").AddComponent<GUIScript>().skin2D = skin;
		Make("floor", new Vector3(9, -.5f, 0), new Vector3(24, 1, 6)).AddComponent<minimapLayerSwitch>();
		GameObject start = Make("start platform", new Vector3(0, .5f, 0), new Vector3(2, 2, 2), true);
		if (tutorial) start.AddComponent<startPlatformTutorial>();
		else start.AddComponent<startPlatform>();
		Pickup("jump pad", "jump", 4);
		Pickup("ammo pad", "ammo", 6);
		Make("speed pad", new Vector3(8, .5f, 0), new Vector3(1, 1, 1), true).AddComponent<speedUp>();
		Make("obstacle", new Vector3(11, 1, 0), new Vector3(1, 2, 6)).AddComponent<obstacleTrigger>();

		GameObject spotlight = Make("end spotlight", new Vector3(15, 4, 0));
		spotlight.AddComponent<Light>().enabled = false;
		GameObject end = Make("end platform", new Vector3(15, .5f, 0), new Vector3(2, 2, 2), true);
		if (tutorial) {
			end.AddComponent<endPlatformTutorial>().endSpotlight = spotlight;
		} else {
			end.AddComponent<endPlatform>().endSpotlight = spotlight;
			ParticleSystem beam = Make("end beam", new Vector3(15, 2, 0)).AddComponent<ParticleSystem>();
			Make("end transport", new Vector3(15, 3, 0)).AddComponent<endTransport>().endBeam = beam;
		}
		// a labyrinth's wall behind the end platform
		Make("wall", new Vector3(17, 1, 0), new Vector3(1, 2, 6));
		Make("fallout zone", new Vector3(9, -10, 0), new Vector3(100, 2, 100), true).AddComponent<falloutZone>();
		Make("minimap camera", new Vector3(9, 20, 0)).AddComponent<miniMapCamera>();
	}

	static void Pickup(string name, string tag, float x) {
		GameObject pad = Make(name, new Vector3(x, .5f, 0), new Vector3(1, 1, 1), true);
		pad.tag = tag;
		pad.AddComponent<Renderer>().material = new Material { name = tag };
		pad.AddComponent<pickup>().offline = new Material { name = "offline" };
	}

	// an object at its position, with a box collider of that size where one is given
	static GameObject Make(string name, Vector3 position = default, Vector3? size = null, bool trigger = false) {
		GameObject g = new GameObject(name);
		g.transform.position = position;
		if (size.HasValue) {
			Collider collider = g.AddComponent<Collider>();
			collider.size = size.Value;
			collider.isTrigger = trigger;
		}
		return g;
	}
}
