using UnityEngine;
using ZendeLix;

/// <summary>
/// 一个活动页
/// </summary>
public class Activities : MonoBehaviour
{
	public void Init(TalviNia.ServerResponse response)
	{
		// TODO issue 11
	}

	public void UpdateData(TalviNia.ServerResponse response)
	{
		// TODO issue 11
	}
}
