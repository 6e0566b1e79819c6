// Stands in for Unity's Input: keys by Unity's names, and the buttons and axes of the game's Input Manager.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Input {
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		static readonly Dictionary<string, string[]> buttons = new Dictionary<string, string[]> {
			{ "Jump", new[] { "space" } },
			{ "Light", new[] { "left ctrl", "mouse 0" } },
			{ "Shoot", new[] { "left alt", "mouse 1", "return" } },
		};

		// for the host: a key goes down or up before the next frame
		public static void Press(string key, bool pressed) {
			if (pressed && held.Add(key)) down.Add(key);
			if (!pressed && held.Remove(key)) up.Add(key);
		}

		internal static void EndFrame() {
			down.Clear();
			up.Clear();
		}

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }

		public static bool GetButton(string buttonName) { return buttons[buttonName].Any(held.Contains); }
		public static bool GetButtonDown(string buttonName) { return buttons[buttonName].Any(down.Contains); }
		public static bool GetButtonUp(string buttonName) { return buttons[buttonName].Any(up.Contains); }

		// -1, 0 or 1
		public static float GetAxis(string axisName) {
			if (axisName == "Horizontal") return Axis("a", "left", "d", "right");
			return Axis("s", "down", "w", "up");
		}

		static float Axis(string negative, string negative2, string positive, string positive2) {
			return (GetKey(positive) || GetKey(positive2) ? 1 : 0) - (GetKey(negative) || GetKey(negative2) ? 1 : 0);
		}
	}
}
