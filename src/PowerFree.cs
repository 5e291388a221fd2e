using UnityEngine;
using ZendeLix;

/// <summary>
/// 免费体力（服务器给的一段时间）
/// </summary>
public class PowerFree : MonoBehaviour
{
	public static PowerFree instance;

	/// <summary>
	/// 剩余的免费时间（秒）
	/// </summary>
	public int GetFreeNum
	{
		get
		{
			return 0; // TODO issue 8
		}
	}

	/// <summary>
	/// 剩余时间的显示
	/// </summary>
	public string TimeLabel
	{
		get
		{
			return ""; // TODO issue 8
		}
	}

	void Awake()
	{
		instance = this;
	}

	public void Finshi()
	{
		// TODO issue 8
	}
}
