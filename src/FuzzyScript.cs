using UnityEngine;
using ZendeLix;

/// <summary>
/// 打开界面时的模糊背景和界面
/// </summary>
public class FuzzyScript : MonoBehaviour
{
	public static FuzzyScript instance;

	/// <summary>
	/// 模糊背景
	/// </summary>
	public GameObject obj;

	/// <summary>
	/// 再来一次的界面
	/// </summary>
	public GameObject Again; // TODO issue 10

	void Awake()
	{
		instance = this;
	}

	public void BgPosBuyGoldBetweenShop(string from)
	{
		// TODO issue 9
	}

	public void BuySuit()
	{
		// TODO issue 10
	}

	/// <summary>
	/// 步数用完：模糊背景，打开续命（买步数）界面
	/// </summary>
	public void DefeatFuzzy()
	{
		obj.SetActive(true);
		CreateObj.Instance.CreateObjByString(obj.transform, "Prefabs/Widgets/Prop");
	}

	public void DefeatUIFuzzyBg()
	{
		// TODO issue 7
	}

	public void PowerFuzzy()
	{
		// TODO issue 8
	}

	public void PowerGameFuzy()
	{
		// TODO issue 8
	}

	public void PowerReady()
	{
		// TODO issue 8
	}

	public void Prize()
	{
		// TODO issue 11
	}

	public void SignUIFuzzyBg()
	{
		// TODO issue 11
	}

	public void SystemSetBg()
	{
		// TODO issue 12
	}

	public void WinUIFuzzyBg()
	{
		// TODO issue 7
	}
}
