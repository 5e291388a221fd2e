using UnityEngine;
using ZendeLix;

/// <summary>
/// 界面特效管理
/// </summary>
public class UIEffectManger : Singleton<UIEffectManger>
{
	public UIEffectAnchor SetEffectAnchor(GameObject anchor, string path)
	{
		return null; // TODO issue 6
	}

	public UIEffectAnchor SetEffectAnchor(Vector3 pos, string path)
	{
		return null; // TODO issue 6
	}

	public void ClearEffect()
	{
		// TODO issue 6
	}
}
