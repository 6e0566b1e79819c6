// Stands in for Unity's immediate GUI: GUI records what each frame draws (kind, rect, text) instead of rendering it,
// and a Button answers the host's click inside its rect. GUISkin, GUIStyle.
using System.Collections.Generic;

namespace UnityEngine {

	public static class GUI {
		public static GUISkin skin;
		public static Color contentColor = Color.white;

		// for the host: what the frame drew, and a click (x, y) for the next frame
		public static readonly List<(string kind, Rect rect, string text)> controls = new List<(string, Rect, string)>();
		public static (float x, float y)? click;

		public static void Label(Rect position, string text, GUIStyle style) {
			controls.Add(("Label", position, text));
		}

		public static void Box(Rect position, string text, GUIStyle style = null) {
			controls.Add(("Box", position, text));
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			controls.Add(("Button", position, text));
			return click.HasValue && click.Value.x >= position.x && click.Value.x < position.x + position.width
				&& click.Value.y >= position.y && click.Value.y < position.y + position.height;
		}
	}

	public class GUISkin : Object {
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName) {
			if (!styles.ContainsKey(styleName)) styles[styleName] = new GUIStyle();
			return styles[styleName];
		}
	}

	public class GUIStyle {
		public int fontSize;

		// a style of the current skin by its name
		public static implicit operator GUIStyle(string str) {
			return GUI.skin.GetStyle(str);
		}
	}
}
