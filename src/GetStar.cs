using UnityEngine;
using ZendeLix;

/// <summary>
/// 大厅的星星数
/// </summary>
public class GetStar : MonoBehaviour
{
	public void UpdatePlayerStarValue()
	{
		// TODO issue 7
	}
}
