/*
 * Runs the callback given to Init when this object is destroyed; without Init, nothing runs.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 特效销毁时调用回调
/// </summary>
public class DestroyAndDelay : MonoBehaviour
{
	private DestoryDel m_Del;

	public void Init(DestoryDel del)
	{
		m_Del = del;
	}

	void OnDestroy()
	{
		if (m_Del != null)
		{
			m_Del();
		}
	}
}
