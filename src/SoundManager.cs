using UnityEngine;
using ZendeLix;

/// <summary>
/// 声音协程的宿主
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance; // TODO issue 12
}
