using UnityEngine;
using ZendeLix;

/// <summary>
/// 分数对话框
/// </summary>
public class ControlScoreDialog : MonoBehaviour
{
	/// <summary>
	/// 打开对话框
	/// </summary>
	public void OpenScoreDialog()
	{
		gameObject.SetActive(true);
		Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
	}
}
