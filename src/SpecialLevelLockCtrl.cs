using UnityEngine;
using ZendeLix;

/// <summary>
/// 特殊关卡的锁
/// </summary>
public class SpecialLevelLockCtrl : MonoBehaviour
{
	// TODO issue 8
}
