using UnityEngine;
using ZendeLix;

/// <summary>
/// 声音管理：场景音乐和音效，声音表见 ModelSound
/// </summary>
public class PlaySoundManager : Singleton<PlaySoundManager>
{
	/// <summary>
	/// 打开界面的音效ID
	/// </summary>
	private const int PANEL_ACTIVE_SOUND = 13;

	private AudioSource m_SceneSource;
	private AudioSource m_EffectSource;
	private ModelSound m_SceneSound;

	public PlaySoundManager()
	{
		GameObject go = new GameObject("PlaySoundManager");
		Object.DontDestroyOnLoad(go);
		m_SceneSource = go.AddComponent<AudioSource>();
		m_SceneSource.loop = true;
		m_EffectSource = go.AddComponent<AudioSource>();
	}

	/// <summary>
	/// 设置场景音乐（声音表中场景名相同的一行）
	/// </summary>
	public void SetSceneSound(string sceneName)
	{
		m_SceneSound = null;
		foreach (ModelSound sound in DataManager.Instance.GetModels<ModelSound>((int)DataType.SOUND))
		{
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
		PlaySound(null, PANEL_ACTIVE_SOUND);
	}

	/// <summary>
	/// 播放一个音效
	/// </summary>
	public void PlaySound(GameObject obj, int soundId)
	{
		ModelSound sound = DataManager.Instance.GetModel<ModelSound>((int)DataType.SOUND, soundId);
		if (sound == null)
		{
			Debug.LogWarning("no sound " + soundId);
			return;
		}
		m_EffectSource.PlayOneShot(Resources.Load<AudioClip>(sound.Path));
	}
}
