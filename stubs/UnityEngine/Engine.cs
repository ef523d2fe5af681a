// Stand-in for the Unity engine: the frame loop, scene loading and the messages that Unity sends
// to scripts. Not part of Unity's API: the host calls it in Unity's place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		/// <summary>
		/// Set by the host: makes the objects of the scene it is given.
		/// </summary>
		public static Action<string> sceneBuilder;
		public static bool quit;
		/// <summary>
		/// How many scenes have been loaded, so a reload of the same scene can be told.
		/// </summary>
		public static int loads;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> added = new List<MonoBehaviour>();
		internal static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static string toLoad;

		/// <summary>
		/// One frame: Awake and OnEnable for new components, Start, FixedUpdate, Rigidbody2D moves,
		/// Update; then due destroys and a pending LoadLevel.
		/// </summary>
		public static void Frame() {
			MonoBehaviour[] fresh = added.ToArray();
			added.Clear();
			foreach(MonoBehaviour b in fresh) {
				send(b, "Awake");
				send(b, "OnEnable");
			}
			foreach(MonoBehaviour b in behaviours()) {
				if(!live(b) || b.started) continue;
				b.started = true;
				send(b, "Start");
			}
			call("FixedUpdate");
			foreach(GameObject o in objects.ToArray()) {
				Rigidbody2D body = o.GetComponent<Rigidbody2D>();
				if(body != null && o.activeInHierarchy) o.transform.position = o.transform.position + (Vector3)(body.velocity * Time.deltaTime);
			}
			call("Update");
			Time.time += Time.deltaTime;
			Time.fixedTime = Time.time;
			foreach(KeyValuePair<Object, float> d in doomed.ToArray()) {
				if(d.Value > Time.time + 0.001f) continue;
				doomed.Remove(d);
				kill(d.Key);
			}
			if(toLoad != null) Load(toLoad);
		}

		/// <summary>
		/// Opens a scene at once: every object not kept by DontDestroyOnLoad is destroyed.
		/// </summary>
		public static void Load(string scene) {
			toLoad = null;
			foreach(GameObject o in objects.ToArray()) {
				if(!o.kept) kill(o);
			}
			Application.loadedLevelName = scene;
			loads++;
			sceneBuilder(scene);
		}

		/// <summary>
		/// Destroys everything, kept objects too, as a new run of the game starts.
		/// </summary>
		public static void Reset() {
			foreach(GameObject o in objects.ToArray()) kill(o);
			added.Clear();
			doomed.Clear();
			toLoad = null;
			quit = false;
			loads = 0;
			Time.time = Time.fixedTime = 0f;
			Input.Set(new Touch[0], new string[0], new string[0], new string[0]);
		}

		/// <summary>
		/// Sends a message, such as OnTriggerEnter2D, to every script of an active object.
		/// </summary>
		public static void Send(GameObject o, string method, object arg) {
			if(!o.activeInHierarchy) return;
			foreach(MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray()) send(b, method, arg);
		}

		static IEnumerable<MonoBehaviour> behaviours() {
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool live(MonoBehaviour b) {
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void call(string method) {
			foreach(MonoBehaviour b in behaviours()) {
				if(live(b)) send(b, method);
			}
		}

		static void send(MonoBehaviour b, string method, object arg = null) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(m == null) return;
			try {
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { arg });
			} catch(TargetInvocationException e) {
				// Unity logs a script's exception and goes on with the frame.
				Debug.LogException(e.InnerException, b.GetType().Name + "." + method);
			}
		}

		static void kill(Object obj) {
			if(obj.destroyed) return;
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if(go == null) {
				Component c = (Component)obj;
				c.gameObject.components.Remove(c);
				if(c is MonoBehaviour) send((MonoBehaviour)c, "OnDestroy");
				return;
			}
			foreach(Transform child in go.transform.children.ToArray()) kill(child.gameObject);
			objects.Remove(go);
			foreach(MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray()) {
				b.destroyed = true;
				send(b, "OnDestroy");
			}
		}
	}
}
