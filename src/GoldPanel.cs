using UnityEngine;
using ZendeLix;

/// <summary>
/// 金币面板
/// </summary>
public class GoldPanel : MonoBehaviour
{
}
