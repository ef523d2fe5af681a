// Stand-in for the Unity engine: plain records of what Unity draws, plays and simulates. Nothing
// is rendered, heard or simulated; the host reads them.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Texture : Object {}

	public class Sprite : Object {}

	public class AudioClip : Object {}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;

		public bool HitTest(Vector2 screenPosition) {
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour {
		public string text = string.Empty;
		public int fontSize;
		public Vector2 pixelOffset;
		public Color color = Color.white;
	}

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Animator : Behaviour {
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public string state = string.Empty;

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		public void Play(string stateName) {
			state = stateName;
		}
	}

	public class AudioSource : Behaviour {
		/// <summary>
		/// Not part of Unity's API: where the host hears each sound start.
		/// </summary>
		public static Action<AudioSource> started;
		public AudioClip clip;
		public bool mute;
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
			if(started != null) started(this);
		}

		public void PlayOneShot(AudioClip _clip) {
			clip = _clip;
			Play();
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Collider2D : Behaviour {}

	public class Collision2D {
		public GameObject gameObject;
	}
}
