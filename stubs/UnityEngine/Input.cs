// Stand-in for the Unity engine: input, time and screen. The host sets each frame's input with
// Input.Set, in the engine's place.
using System.Linq;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		private static string[] down = new string[0], held = new string[0], up = new string[0];

		/// <summary>
		/// Not part of Unity's API: the touches and the keys or buttons (KeyCode names, Fire1,
		/// Jump) that went down, are held and went up in the next frame.
		/// </summary>
		public static void Set(Touch[] _touches, string[] _down, string[] _held, string[] _up) {
			touches = _touches;
			down = _down;
			held = _held;
			up = _up;
		}

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key.ToString()); }

		/// <summary>
		/// The engine simulates the mouse with touches: a touch that begins presses Fire1.
		/// </summary>
		public static bool GetButtonDown(string button) {
			return down.Contains(button) || (button == "Fire1" && touches.Any(t => t.phase == TouchPhase.Began));
		}

		public static float GetAxisRaw(string axis) {
			if(axis == "Horizontal") return (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
			return (GetKey(KeyCode.UpArrow) ? 1 : 0) - (GetKey(KeyCode.DownArrow) ? 1 : 0);
		}
	}

	public static class Time {
		public static float deltaTime = 0.02f;
		public static float fixedTime;
		public static float time;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}
}
