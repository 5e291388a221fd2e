/*
 * Creates one persistent GameObject holding two AudioSources, a looping one for scene music and
 * one for one-shot effects, plus a SoundManager exposed as Host. Mute settings are stored in
 * PlayerPrefs and applied at construction, and the Pause and Resume methods write them and update
 * the matching source. SetSceneSound picks the music and PlaySceneSound starts it. Every PlaySound
 * overload ends in the soundId-and-volume version, which looks the ID up in the sound table.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 声音管理：场景音乐和音效，声音表见 ModelSound
/// </summary>
public class PlaySoundManager : Singleton<PlaySoundManager>
{
	private const string SCENE_VOL_STOP = "SceneVolStop";
	private const string SOUND_VOL_STOP = "SoundVolStop";

	private AudioSource m_SceneSource;
	private AudioSource m_EffectSource;
	private ModelSound m_SceneSound;

	/// <summary>
	/// 协程宿主（SoundManager），同一个物体
	/// </summary>
	public readonly SoundManager Host;

	public PlaySoundManager()
	{
		GameObject go = new GameObject("PlaySoundManager");
		// DontDestroyOnLoad keeps this object and its sources alive when a new scene loads.
		Object.DontDestroyOnLoad(go);
		m_SceneSource = go.AddComponent<AudioSource>();
		m_SceneSource.loop = true;
		m_EffectSource = go.AddComponent<AudioSource>();
		Host = go.AddComponent<SoundManager>();
		// Saved mute settings apply from the start, so a player who muted earlier hears nothing
		// before toggling again.
		m_SceneSource.mute = SceneVolStop;
		m_EffectSource.mute = SoundVolStop;
	}

	/// <summary>
	/// 场景音乐是否关闭（存在 PlayerPrefs）
	/// </summary>
	public bool SceneVolStop
	{
		get
		{
			// A stored value other than 1, or no key at all, counts as not muted.
			return PlayerPrefs.GetInt(SCENE_VOL_STOP, 0) == 1;
		}
	}

	/// <summary>
	/// 音效是否关闭（存在 PlayerPrefs）
	/// </summary>
	public bool SoundVolStop
	{
		get
		{
			return PlayerPrefs.GetInt(SOUND_VOL_STOP, 0) == 1;
		}
	}

	public void PauseSceneVolume()
	{
		PlayerPrefs.SetInt(SCENE_VOL_STOP, 1);
		m_SceneSource.mute = true;
		// The music is stopped as well as muted, so ResumeSceneVolume restarts the track from the
		// beginning through PlaySceneSound.
		m_SceneSource.Stop();
	}

	public void ResumeSceneVolume()
	{
		PlayerPrefs.SetInt(SCENE_VOL_STOP, 0);
		m_SceneSource.mute = false;
		PlaySceneSound();
	}

	/// <summary>
	/// 停止场景音乐（不改设置）
	/// </summary>
	public void StopSceneVolume()
	{
		m_SceneSource.Stop();
	}

	public void PauseSoundVolume()
	{
		PlayerPrefs.SetInt(SOUND_VOL_STOP, 1);
		m_EffectSource.mute = true;
	}

	public void ResumeSoundVolume()
	{
		PlayerPrefs.SetInt(SOUND_VOL_STOP, 0);
		m_EffectSource.mute = false;
	}

	/// <summary>
	/// 设置场景音乐（声音表中场景名相同的一行）
	/// </summary>
	public void SetSceneSound(string sceneName)
	{
		m_SceneSound = null;
		foreach (ModelSound sound in DataManager.Instance.GetModels<ModelSound>((int)DataType.SOUND))
		{
			// There is no break, so if several rows share the scene name the last one wins. No
			// match leaves null, which PlaySceneSound treats as a stop.
			if (sound.Scene == sceneName)
			{
				m_SceneSound = sound;
			}
		}
	}

	/// <summary>
	/// 播放场景音乐
	/// </summary>
	public void PlaySceneSound()
	{
		if (m_SceneSound == null)
		{
			m_SceneSource.Stop();
			return;
		}
		m_SceneSource.clip = Resources.Load<AudioClip>(m_SceneSound.Path);
		m_SceneSource.Play();
	}

	/// <summary>
	/// 打开界面的音效
	/// </summary>
	public void PlayPanelActiveSound()
	{
		PlaySound(null, EPlaySoundTypes.PANEL_ACTIVE);
	}

	/// <summary>
	/// 关闭界面的音效
	/// </summary>
	public void PlayPanelHideSound()
	{
		PlaySound(null, EPlaySoundTypes.PANEL_DISACTIVE);
	}

	/// <summary>
	/// 按钮音效
	/// </summary>
	public void PlayButtonSound()
	{
		PlaySound(null, EPlaySoundTypes.BUTTON_CLICK);
	}

	/// <summary>
	/// 提示音效
	/// </summary>
	public void PlayTipSound()
	{
		PlaySound(null, EPlaySoundTypes.TIP);
	}

	public void PlaySound(GameObject obj, EPlaySoundTypes type)
	{
		PlaySound(obj, (int)type);
	}

	public void PlaySound(EPlaySoundTypes type, float volume)
	{
		PlaySound((int)type, volume);
	}

	public void PlaySound(int soundId)
	{
		PlaySound(null, soundId);
	}

	/// <summary>
	/// 播放一个音效
	/// </summary>
	public void PlaySound(GameObject obj, int soundId)
	{
		// Plays at volume 1 on the shared effect source, whatever obj is.
		PlaySound(soundId, 1f);
	}

	/// <summary>
	/// 按音量播放一个音效
	/// </summary>
	public void PlaySound(int soundId, float volume)
	{
		ModelSound sound = DataManager.Instance.GetModel<ModelSound>((int)DataType.SOUND, soundId);
		if (sound == null)
		{
			Debug.LogWarning("no sound " + soundId);
			return;
		}
		// PlayOneShot lets effects overlap on the one source. An unknown ID only logs a warning,
		// and when the source is muted the clip still loads but is not heard.
		m_EffectSource.PlayOneShot(Resources.Load<AudioClip>(sound.Path), volume);
	}
}
