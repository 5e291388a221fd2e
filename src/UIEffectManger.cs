/*
 * Spawns effect prefabs from Resources, each tagged with a UIEffectAnchor and recorded, so
 * ClearEffect can destroy all recorded ones at once.
 */
using UnityEngine;
using ZendeLix;
using System.Collections.Generic;

/// <summary>
/// 界面特效管理
/// </summary>
public class UIEffectManger : Singleton<UIEffectManger>
{
	private List<UIEffectAnchor> m_lEffects = new List<UIEffectAnchor>();

	/// <summary>
	/// 在界面物体上挂一个特效
	/// </summary>
	public UIEffectAnchor SetEffectAnchor(GameObject anchor, string path)
	{
		UIEffectAnchor effect = SetEffectAnchor(anchor.transform.position, path);
		// Assigning parent keeps the world position just set, so the effect stays on the anchor.
		effect.transform.parent = anchor.transform;
		return effect;
	}

	/// <summary>
	/// 在世界坐标处放一个特效
	/// </summary>
	public UIEffectAnchor SetEffectAnchor(Vector3 pos, string path)
	{
		GameObject go = (GameObject)Object.Instantiate(Resources.Load(path));
		go.transform.position = pos;
		UIEffectAnchor effect = TweenToolManager.Get<UIEffectAnchor>(go);
		m_lEffects.Add(effect);
		return effect;
	}

	/// <summary>
	/// 清除所有界面特效
	/// </summary>
	public void ClearEffect()
	{
		foreach (UIEffectAnchor effect in m_lEffects)
		{
			// Skips effects already destroyed elsewhere, which Unity's null check reports as null.
			if (effect != null)
			{
				Object.Destroy(effect.gameObject);
			}
		}
		m_lEffects.Clear();
	}
}
