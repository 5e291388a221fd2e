using UnityEngine;
using ZendeLix;

/// <summary>
/// 生成的特效脚本
/// </summary>
public class TemPropAnimation : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Destroy(gameObject, 2.0f);
    }

}
