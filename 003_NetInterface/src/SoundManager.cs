/*
 * Plays UI sounds, one-shot effects and looping music through AudioSources taken from the main
 * camera, and cross-fades music between two of them. PlayMusic swaps the main and other sources,
 * starts the new clip and sets a fade state. Update then advances that fade by Time.deltaTime on
 * each call until the volumes reach their end values. StopMusic uses the same timer to fade the
 * current music out, and only the UI volume setter pushes its value to a source at once.
 */
using UnityEngine;

public class SoundManager : Singleton< SoundManager > {

	private float _soundTime = 0.0f;

	public SoundManager() {

		// Expects at least five AudioSource components on the main camera, in the order UI,
		// background, main music, other music, effects; main and other start silent until a fade
		// raises them.
		AudioSource[] audios = Camera.mainCamera.GetComponents<AudioSource>();
		audioUIm = audios[0];
		audioUIm.volume = _volumnUI;
		audioBgm = audios[1];
		audioBgm.volume = VolumnMusic;
		audioMain = audios[2];
		audioMain.volume = 0.0f;
		audioOther = audios[3];
		audioOther.volume = 0.0f;
		audioSound = audios[4];
	}

	private float _volumnUI = 1.0f;
	public float VolumnUI {
		get { return _volumnUI; }
		set { _volumnUI = value;
			if (audioUIm != null) {
				audioUIm.volume = _volumnUI;
			}
		}
	}

	private float _volumnSound = 1.0f;
	public float VolumnSound {
		get { return _volumnSound; }
		set { _volumnSound = value; }
	}

	private float _volumnMusic = 0.5f;
	public float VolumnMusic {
		get { return _volumnMusic; }
		set { _volumnMusic = value; }
	}

	private float _audioMainFadeTime = 0.5f;

	private float _audioOtherFadeTime = 2.0f;

	/// <summary>
	/// Resolves an id through the movie-sound table and plays the resource path stored in that
	/// entry's Name; an unknown id is logged and ignored.
	/// </summary>
	public void PlaySound(int soundId) {

		item_moviesound line = TableManager.GetMovieSoundConfig(soundId);
		if (line == null) {
			Debug.LogError(string.Format("Sound {0} Does not Exists !",
				soundId));
			return;
		}
		PlaySound(line.Name);		
	}

	public void PlaySound(string path) {

		if (Camera.mainCamera == null) {
			Debug.LogError("Main Camera is Null !");
			return;
		}
		if (Camera.mainCamera.audio == null) {
			Debug.LogError("Main Camera Audio is Null !");
			return;
		}

		AudioClip clip = (AudioClip)Resources.Load(path);
		if (clip == null) {
			Debug.LogError(string.Format("Sound Clip {0} Does Not Exists !",
				path));
			return;
		}

		audioSound.PlayOneShot(clip, VolumnSound);
	}

	public void PlayBgm(string path) {
		PlayMusic(path);
	}

	public void StopBgm() {
		if (audioBgm != null) {
			audioBgm.volume = 0.0f;
		}
		StopMusic();
	}

	public bool IsMusicMute {
		get { return _isMusicMute; }
		set { SetMusicMute(value);}
	}
	private bool _isMusicMute = false;

	public void SetMusicMute(bool mute) {
		_isMusicMute = mute;
		audioBgm.mute = mute;
		audioMain.mute = mute;
		audioOther.mute = mute;
	}

	public void PlayMusic(string path) {

		if (Camera.mainCamera == null) {
			Debug.LogError("Main Camera is Null !");
			return;
		}

		if (Camera.mainCamera.audio == null) {
			Debug.LogError("Main Camera Audio is Null !");
			return;
		}

		AudioClip clip = (AudioClip)Resources.Load(path);
		if (clip == null) {
			Debug.LogError(string.Format("Sound Clip {0} Does Not Exists !",
				path));
			return;
		}

		// A different clip while unmuted cross-fades: the sources swap roles, the new clip starts
		// on the new main, and the previous one fades out. Otherwise the clip restarts on the
		// current main and only fades in.
		if (!audioMain.mute && audioMain.clip != clip) {
			AudioSource previous = audioMain;
			audioMain = audioOther;
			audioOther = previous;
			audioOther.loop = true;
			audioMain.clip = clip;
			audioMain.loop = true;
			audioMain.Play();
			audioFadeOut = audioOther;
			audioFadeIn = audioMain;
			_soundTime = 0.0f;
			_state = SoundFadeState.FADE_IN;
		} else {
			audioMain.clip = clip;
			audioMain.loop = true;
			audioMain.Play();
			audioFadeOut = null;
			audioFadeIn = audioMain;
			_soundTime = 0.0f;
			_state = SoundFadeState.FADE_IN;
		}
	}

	public void StopMusic() {
		audioFadeOut = audioMain;
		audioFadeIn = null;
		_soundTime = 0.0f;
		_state = SoundFadeState.FADE_OUT;
	}

	private AudioSource audioUIm;
	private AudioSource audioBgm;
	private AudioSource audioMain;
	private AudioSource audioOther;
	private AudioSource audioFadeOut;
	private AudioSource audioFadeIn;
	private AudioSource audioSound;

	private void UpdateMusicFadeIn() {

		// Fades run for the longer of the two times, 2 seconds with the defaults; _soundTime is
		// clamped so the final step applies exactly the end volumes.
		float totalTime = Mathf.Max(
			_audioOtherFadeTime, _audioMainFadeTime);

		if (_soundTime >= totalTime) {
			_soundTime = totalTime;
		}

		float elapsedTimeMain = _soundTime;
		if (elapsedTimeMain > _audioMainFadeTime) {
			elapsedTimeMain = _audioMainFadeTime;
		}
		elapsedTimeMain /= _audioMainFadeTime;
		if (audioFadeOut != null) {
			// 1 - t(2 - t) equals (1 - t)^2: with music at 0.5 and 0.25 s elapsed, t = 0.5 and the
			// old source plays at 0.125, reaching 0 at 0.5 s.
			audioFadeOut.volume = VolumnMusic 
				* (1.0f - elapsedTimeMain * (2.0f - elapsedTimeMain));
		}

		float elapsedTimeOther = _soundTime;
		if (elapsedTimeOther > _audioOtherFadeTime) {
			elapsedTimeOther = _audioOtherFadeTime;
		}
		elapsedTimeOther /= _audioOtherFadeTime;
		if (audioFadeIn != null) {
			// Quadratic rise over 2 s: at 1 s, u = 0.5 and the new source plays at 0.5 x 0.25 =
			// 0.125.
			audioFadeIn.volume = VolumnMusic
				* elapsedTimeOther * elapsedTimeOther;
		}

		// Once the clamped time reaches the total, the end volumes have just been set in this
		// call, so the fade-in source becomes audioMain at full music volume and the fade stops.
		if (_soundTime >= totalTime) {
			audioMain = audioFadeIn;
			_state = SoundFadeState.NONE;
		} else {
			_soundTime += Time.deltaTime;
		}
	}

	private void UpdateMusicFadeOut() {

		float totalTime = Mathf.Max(
			_audioOtherFadeTime, _audioMainFadeTime);
		
		if (_soundTime >= totalTime) {
			_soundTime = totalTime;
		}
		
		float elapsedTimeMain = _soundTime;
		if (elapsedTimeMain > _audioMainFadeTime) {
			elapsedTimeMain = _audioMainFadeTime;
		}
		elapsedTimeMain /= _audioMainFadeTime;
		if (audioFadeIn != null) {
			audioFadeIn.volume = VolumnMusic
				* elapsedTimeMain * elapsedTimeMain;
		}
		
		float elapsedTimeOther = _soundTime;
		if (elapsedTimeOther > _audioOtherFadeTime) {
			elapsedTimeOther = _audioOtherFadeTime;
		}
		elapsedTimeOther /= _audioOtherFadeTime;
		// StopMusic leaves audioFadeIn null, so only this curve applies, taking the music to zero
		// over 2 s.
		if (audioFadeOut != null) {
			audioFadeOut.volume = VolumnMusic
				* (1.0f - elapsedTimeOther * (2.0f - elapsedTimeOther));
		}
		
		if (_soundTime >= totalTime) {
			_state = SoundFadeState.NONE;
		} else {
			_soundTime += Time.deltaTime;
		}
	}
	
	/// <summary>
	/// Fades advance only while something calls this each frame; nothing else moves _soundTime.
	/// </summary>
	public void Update() {
		
		switch (_state) {
			case SoundFadeState.FADE_IN:
				UpdateMusicFadeIn();
				break;
			case SoundFadeState.FADE_OUT:
				UpdateMusicFadeOut();
				break;
			case SoundFadeState.NONE:
			default:
				break;
		}
	}

	private SoundFadeState _state = SoundFadeState.NONE;
}
