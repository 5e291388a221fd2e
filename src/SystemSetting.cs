/*
 * Settings panel with music and sound-effect toggle buttons. Start finds the buttons under List by
 * path, copies the sound manager's stop flags into the static play flags, paints both buttons,
 * then wires click handlers. Each click flips its flag, plays the hide sound, pauses or resumes
 * that channel, relabels the clicked button, and repaints both buttons from the sound manager's
 * state.
 */
using UnityEngine;
using ZendeLix;

public class SystemSetting : MonoBehaviour
{
	Transform tf;
	GameObject musicBtn;
	GameObject audioBtn;
	
	GameObject musicBtnSprite;
	GameObject audioBtnSprite;
	
	private string musicOpen = "zt_anniu_02";
	private string musicClose = "zt_anniu_01";
	
	/// <summary>
	/// Static, so the toggled state is shared across instances; each Start resets both from the
	/// sound manager.
	/// </summary>
	public static bool isPlayMusic = true;
	public static bool isPlayMusicEffect = true;
	// Use this for initialization
	void Start ()
	{
		tf = transform;
		musicBtn = tf.FindChild ("List/4MusicBtn").gameObject;
		audioBtn = tf.FindChild ("List/5AudioBtn").gameObject;
		
		musicBtnSprite = tf.FindChild ("List/4MusicBtn/Sprite").gameObject;
		audioBtnSprite = tf.FindChild ("List/5AudioBtn/Sprite").gameObject;
		
		
		// Negated because the manager stores stop flags while these statics store play flags.
		isPlayMusic = !Singleton<PlaySoundManager>.Instance.SceneVolStop;
		isPlayMusicEffect = !Singleton<PlaySoundManager>.Instance.SoundVolStop;
		MusicCtroInitialize ();
		BtnEvent ();
	}
	
	/// <summary>
	/// Sets labels and child-sprite names from the sound manager's stop flags rather than the
	/// static flags, so the display follows whatever the manager holds.
	/// </summary>
	private void MusicCtroInitialize ()
	{
		if (!Singleton<PlaySoundManager>.Instance.SceneVolStop) {
			musicBtn.GetComponentInChildren<UILabel> ().text = "音乐开启";
			musicBtnSprite.GetComponent<UISprite> ().spriteName = "zt_ditu_04";
		} else {
			musicBtn.GetComponentInChildren<UILabel> ().text = "音乐关闭";
			musicBtnSprite.GetComponent<UISprite> ().spriteName = "zt_ditu_06";
		}
			
		if (!Singleton<PlaySoundManager>.Instance.SoundVolStop) {
			audioBtn.GetComponentInChildren<UILabel> ().text = "音效开启";
			audioBtnSprite.GetComponent<UISprite> ().spriteName = "zt_ditu_05";
		} else {
			audioBtn.GetComponentInChildren<UILabel> ().text = "音效关闭";
			audioBtnSprite.GetComponent<UISprite> ().spriteName = "zt_ditu_07";
		}
	}
	
	private void BtnEvent ()
	{
		UIEventListener.Get (musicBtn).onClick = delegate (GameObject go) {
			isPlayMusic = !isPlayMusic;
			
			if (!isPlayMusic) {
				Singleton<PlaySoundManager>.Instance.PlayPanelHideSound ();
				Singleton<PlaySoundManager>.Instance.PauseSceneVolume ();
				go.transform.GetComponentInChildren<UILabel> ().text = "音乐关闭";
				go.transform.GetComponent<UISprite> ().spriteName = musicClose;
			} else {
				Singleton<PlaySoundManager>.Instance.PlayPanelHideSound ();
				Singleton<PlaySoundManager>.Instance.ResumeSceneVolume ();
				go.transform.GetComponentInChildren<UILabel> ().text = "音乐开启";
				go.transform.GetComponent<UISprite> ().spriteName = musicOpen;
			}
			
			// Re-sets labels and child sprites from the manager's state after the pause or resume
			// call above.
			MusicCtroInitialize ();
		};
		
		UIEventListener.Get (audioBtn).onClick = delegate (GameObject go) {
			isPlayMusicEffect = !isPlayMusicEffect;
			
			if (!isPlayMusicEffect) {
				Singleton<PlaySoundManager>.Instance.PlayPanelHideSound ();
				Singleton<PlaySoundManager>.Instance.PauseSoundVolume ();
				go.transform.GetComponentInChildren<UILabel> ().text = "音效关闭";
				go.transform.GetComponent<UISprite> ().spriteName = musicClose;
			} else {
				Singleton<PlaySoundManager>.Instance.PlayPanelHideSound ();
				Singleton<PlaySoundManager>.Instance.ResumeSoundVolume ();
				go.transform.GetComponentInChildren<UILabel> ().text = "音效开启";
				go.transform.GetComponent<UISprite> ().spriteName = musicOpen;
			}
			
			MusicCtroInitialize ();
		};
	}
}
