using UnityEngine;
using ZendeLix;

/// <summary>
/// 分数对话框
/// </summary>
public class ControlScoreDialog : MonoBehaviour
{
	public void OpenScoreDialog()
	{
		// TODO issue 12
	}
}
