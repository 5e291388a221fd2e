/*
 * Setting ctrlTime from outside starts, on the next frame, a count of the step label up by one
 * every 0.1 s, and then MainGameManager applies the real count. From 5 with 3 added, the label
 * shows 6, 7, 8 over 0.3 s.
 */
using UnityEngine;
using System.Collections;
using ZendeLix;

/// <summary>
/// 游戏中加步数的效果：ctrlTime 置上后，步数从 currentStepNum 一步步加上 addStepNum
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

	void Update()
	{
		if (ctrlTime)
		{
			// Cleared at once, so each time it is set starts a single count.
			ctrlTime = false;
			StartCoroutine(AddSteps(currentStepNum, addStepNum));
		}
	}

	IEnumerator AddSteps(int from, int add)
	{
		for (int i = 1; i <= add; i++)
		{
			yield return new WaitForSeconds(0.1f);
			GameBgUI.Instance.StepNum.text = (from + i).ToString();
		}
		MainGameManager.instance.ChangeStepNum();
	}
}
