/*
 * Spawns short-lived floating labels under this object. Other code reaches it through the static
 * incstance, which Awake sets.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏中的飘字
/// </summary>
public class GameUICtl : MonoBehaviour
{
	public static GameUICtl incstance;

	void Awake()
	{
		incstance = this;
	}

	/// <summary>
	/// 在 pos 处飘出文字：delay 秒后出现，time 秒内上飘后消失
	/// </summary>
	public void SetFloatingText(Vector3 pos, float size, float time, string text, float delay)
	{
		GameObject go = new GameObject("FloatingText");
		go.transform.parent = transform;
		go.transform.position = pos;
		UILabel label = go.AddComponent<UILabel>();
		label.text = text;
		label.fontSize = (int)size;
		// The tween target is size local units above the start, so a label of size 30 rises 30
		// units.
		TweenPosition tp = TweenPosition.Begin(go, time, go.transform.localPosition + Vector3.up * size);
		tp.delay = delay;
		// The object is destroyed once the tween has finished. For example, a delay of 0.5 and a
		// time of 1 destroy it after 1.5 seconds.
		Destroy(go, delay + time);
	}
}
