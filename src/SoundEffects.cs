using UnityEngine;

/// <summary>
/// The game's sound effects, played on this object's AudioSource. Kept across scenes; a copy that
/// arrives with a later scene destroys itself, so Instance stays the first.
/// </summary>
public class SoundEffects : MonoBehaviour {
	public static SoundEffects Instance;
	public AudioClip coin, coin2, error, unlock1, lader1, ballStop, splashScr;

	private AudioSource source;

	void Awake() {
		if(Instance != null) {
			Destroy(gameObject);
			return;
		}
		Instance = this;
		source = GetComponent<AudioSource>();
		DontDestroyOnLoad(gameObject);
	}

	void OnDestroy() {
		if(Instance == this) Instance = null;
	}

	public void PlayCoin() { play(coin); }
	public void PlayCoin2() { play(coin2); }
	public void PlayError() { play(error); }
	public void PlayUnlock1() { play(unlock1); }
	public void PlayLader1() { play(lader1); }
	public void PlayBallStop() { play(ballStop); }
	public void PlaySplashScr() { play(splashScr); }

	/// <summary>
	/// Plays another object's own source, such as a dice roll or Wigo's action.
	/// </summary>
	public void PlayMySound(AudioSource _source) {
		if(WigoGame.getBlockSound() == 1) return;
		_source.Play();
	}

	private void play(AudioClip _clip) {
		// blkSound 1 is the sound setting off.
		if(WigoGame.getBlockSound() == 1) return;
		source.PlayOneShot(_clip);
	}
}
