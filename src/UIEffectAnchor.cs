/*
 * A component giving a UI effect object an onEnd callback field.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 挂在界面上的特效
/// </summary>
public class UIEffectAnchor : MonoBehaviour
{
	public delegate void OnEnd();

	public OnEnd onEnd;
}
