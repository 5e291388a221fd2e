using UnityEngine;
using ZendeLix;

/// <summary>
/// 声音协程的宿主：挂在声音管理器（PlaySoundManager）的物体上，切场景不销毁
/// </summary>
public class SoundManager : MonoBehaviour
{
	/// <summary>
	/// 声音管理器物体上的宿主
	/// </summary>
	public static SoundManager Instance
	{
		get
		{
			return Singleton<PlaySoundManager>.Instance.Host;
		}
	}
}
