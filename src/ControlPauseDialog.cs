using UnityEngine;
using ZendeLix;

/// <summary>
/// 暂停对话框
/// </summary>
public class ControlPauseDialog : MonoBehaviour
{
	/// <summary>
	/// 打开对话框
	/// </summary>
	public void OpenPauseDialog()
	{
		gameObject.SetActive(true);
		Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
	}
}
