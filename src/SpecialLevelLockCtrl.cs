using UnityEngine;
using ZendeLix;

/// <summary>
/// 特殊关卡的锁（挂在地图关卡下的锁物体上，解锁界面收集它们）
/// </summary>
public class SpecialLevelLockCtrl : MonoBehaviour
{
}
