/*
 * Keeps a UIToggle in step with the sound manager's scene-volume stop flag. Toggling switches
 * between pausing and resuming scene volume, and PlaySound plays the panel-hide sound.
 */
using UnityEngine;
using ZendeLix;

public class SoundButton : MonoBehaviour {
	
	public int Soundindex;
	
	
	public bool flag = false;
	
	void Start()
	{
		if (gameObject.GetComponent<UIToggle>() != null)
			gameObject.GetComponent<UIToggle>().value = Singleton<PlaySoundManager>.Instance.SceneVolStop;
		
	}
	
	public void PlaySound()
	{
		Singleton<PlaySoundManager>.Instance.PlayPanelHideSound();
	}
	
	public void SoundToggle()
	{
		if (Singleton<PlaySoundManager>.Instance.SceneVolStop) {
			Singleton<PlaySoundManager>.Instance.ResumeSceneVolume ();
		} else {
			Singleton<PlaySoundManager>.Instance.PauseSceneVolume ();
		}

		gameObject.GetComponent<UIToggle> ().value = Singleton<PlaySoundManager>.Instance.SceneVolStop;
	}
	
}
