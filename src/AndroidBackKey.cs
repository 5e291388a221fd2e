/*
 * When Escape, which is the Android back key, is pressed, calls whatever close method the open
 * panel stored in ClickBackKey; if none is stored, the key does nothing.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 安卓返回键：关闭当前打开的界面
/// </summary>
public class AndroidBackKey : MonoBehaviour
{
	public delegate void OnBackKey();

	public static AndroidBackKey Instance;

	/// <summary>
	/// 当前界面的关闭方法
	/// </summary>
	public OnBackKey ClickBackKey;

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && ClickBackKey != null)
		{
			ClickBackKey();
		}
	}
}
