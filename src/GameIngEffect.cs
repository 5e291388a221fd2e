using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏中加步数的效果
/// </summary>
public class GameIngEffect : MonoBehaviour
{
	public static GameIngEffect instance;

	public int currentStepNum;
	public int addStepNum;
	public bool ctrlTime;

	void Awake()
	{
		instance = this;
	}
	// TODO issue 4
}
