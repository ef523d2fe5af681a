using UnityEngine;

/// <summary>
/// The rooms' music on this object's AudioSource. Kept across scenes, as SoundEffects is.
/// </summary>
public class InsideMusic : MonoBehaviour {
	public static InsideMusic Instance;

	private AudioSource music;

	void Awake() {
		if(Instance != null) {
			Destroy(gameObject);
			return;
		}
		Instance = this;
		music = GetComponent<AudioSource>();
		DontDestroyOnLoad(gameObject);
	}

	void OnDestroy() {
		if(Instance == this) Instance = null;
	}

	public void Play() {
		// Going up a room keeps the music that plays.
		if(!music.isPlaying) music.Play();
	}

	public void Stop() {
		music.Stop();
	}
}
