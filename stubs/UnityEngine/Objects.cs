// Stands in for Unity's object model: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour with its messages
// and coroutines, Light, Renderer, Material, ParticleSystem, LayerMask, Gizmos. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Keeps each scene object in Application.scene and calls its scripts' messages by reflection
	/// from the host's frame loop.
	/// </summary>
	public class Object {
		public string name;

		// takes effect at the end of the frame
		public static void Destroy(Object obj) {
			Application.destroyed.Add(obj);
		}

		// clones the prefab's GameObject with its components into the scene
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Unity's Instantiate takes a GameObject or any Component, but here the original must
			// be a Component, and a GameObject throws InvalidCastException at this cast.
			Component prefab = (Component)original;
			GameObject clone = new GameObject(prefab.gameObject.name);
			clone.tag = prefab.gameObject.tag;
			clone.layer = prefab.gameObject.layer;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Object result = null;
			foreach (Component part in prefab.gameObject.components) {
				if (part is Transform) continue;
				Component copy = clone.Add((Component)part.MemberwiseClone());
				if (part == prefab) result = copy;
			}
			return result;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Application.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public Light light { get { return GetComponent<Light>(); } }

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)Add(new T());
		}

		internal Component Add(Component component) {
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour script = component as MonoBehaviour;
			if (script != null) script.Call("Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T) return (T)component;
			}
			return null;
		}

		// sends a message to every enabled script of an active object in the scene, starting each script first
		internal void Send(string message, object arg) {
			if (!Application.scene.Contains(this)) return;
			foreach (Component component in components.ToArray()) {
				MonoBehaviour script = component as MonoBehaviour;
				if (script == null || !script.enabled || !active) continue;
				if (!script.started) {
					script.started = true;
					script.Call("Start", null);
				}
				script.Call(message, arg);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public Light light { get { return gameObject.GetComponent<Light>(); } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 localEulerAngles { set { rotation = Quaternion.Euler(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate(Vector3 eulerAngles) {
			rotation = rotation * Quaternion.Euler(eulerAngles);
		}

		public Vector3 TransformDirection(Vector3 direction) {
			return rotation * direction;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		static readonly List<Routine> routines = new List<Routine>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resume;
		}

		// Unity's log
		public static void print(object message) {
			Console.Error.WriteLine(message);
		}

		// runs to the first yield at once
		public void StartCoroutine(IEnumerator routine) {
			Step(new Routine { owner = this, body = routine });
		}

		static void Step(Routine routine) {
			if (!routine.body.MoveNext()) return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			// A yield other than WaitForSeconds resumes at the current time, so a routine started
			// in Update resumes in the same frame's RunRoutines, whereas Unity resumes it after
			// the next frame's Update.
			routine.resume = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add(routine);
		}

		// resumes the coroutines whose wait is over; those of objects gone from the scene or inactive end
		internal static void RunRoutines() {
			foreach (Routine routine in routines.ToArray()) {
				GameObject owner = routine.owner.gameObject;
				if (!owner.activeSelf || !Application.scene.Contains(owner)) {
					routines.Remove(routine);
				} else if (Time.time >= routine.resume - .001f) {
					routines.Remove(routine);
					Step(routine);
				}
			}
		}

		// a message by name, as Unity sends it: with its one parameter or without
		internal void Call(string message, object arg) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try {
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public sealed class Light : Behaviour {
	}

	public class Renderer : Component {
		public Material material;
	}

	public class Material : Object {
	}

	public class ParticleSystem : Component {
		public float emissionRate;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public static class LayerMask {
		public static int NameToLayer(string layerName) {
			// The layers are fixed here: only Default and MiniMap are known, and any other name
			// gives -1, whatever layers a project defines.
			if (layerName == "Default") return 0;
			if (layerName == "MiniMap") return 8;
			return -1;
		}
	}

	// there is no renderer: gizmos draw nothing
	public static class Gizmos {
		public static void DrawLine(Vector3 from, Vector3 to) {
		}
	}
}
