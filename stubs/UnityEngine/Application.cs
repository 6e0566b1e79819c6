// Stands in for Unity's player: Application with the scene and the frame loop, Time, AudioListener and Screen.
// The host (example/) names the scenes in build order, builds each one's objects and runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Application {
		// for the host: the scenes in build order, what builds a scene's objects, the objects of the scene now
		public static string[] levels;
		public static Action<string> buildScene;
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static bool quitting;

		internal static readonly List<Object> destroyed = new List<Object>();
		static string pending;

		public static string loadedLevelName { get; private set; }

		public static void LoadLevel(string name) {
			pending = name;
		}

		public static void LoadLevel(int index) {
			pending = levels[index];
		}

		public static void Quit() {
			quitting = true;
		}

		// one frame of 0.02 s: FixedUpdate, physics, Update, coroutines, OnGUI, destroys, then a pending load.
		// Answers whether it loaded a scene.
		public static bool RunFrame() {
			Time.frames++;
			Send("FixedUpdate");
			Physics.Step();
			Send("Update");
			MonoBehaviour.RunRoutines();
			GUI.controls.Clear();
			Send("OnGUI");
			GUI.click = null;
			Input.EndFrame();
			foreach (Object obj in destroyed) {
				Component component = obj as Component;
				if (component != null) component.gameObject.components.Remove(component);
				else scene.Remove((GameObject)obj);
			}
			destroyed.Clear();
			if (pending == null) return false;
			scene.Clear();
			Physics.Clear();
			loadedLevelName = pending;
			pending = null;
			buildScene(loadedLevelName);
			return true;
		}

		static void Send(string message) {
			foreach (GameObject g in scene.ToArray()) g.Send(message, null);
		}
	}

	public static class Time {
		internal static int frames;

		public static float deltaTime { get { return .02f; } }
		public static float time { get { return frames * .02f; } }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Screen {
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}
}
