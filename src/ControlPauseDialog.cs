using UnityEngine;
using ZendeLix;

/// <summary>
/// 暂停对话框
/// </summary>
public class ControlPauseDialog : MonoBehaviour
{
	public void OpenPauseDialog()
	{
		// TODO issue 12
	}
}
