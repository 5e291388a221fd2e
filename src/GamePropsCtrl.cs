using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏中的道具栏
/// </summary>
public class GamePropsCtrl : MonoBehaviour
{
	public static GamePropsCtrl instance;

	/// <summary>
	/// 关卡开始前选的道具（套装）
	/// </summary>
	public static bool[] clothPorpArray = new bool[3];

	public int[] propsNum = new int[5];
	public UISprite[] propseNumSpritBg = new UISprite[5];
	public bool temPropsAllUsed;

	public static GamePropsCtrl GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance = this;
	}

	public void AddFiveNameShow(bool show) { } // TODO issue 5
	public void PropNameAllHide() { } // TODO issue 5
	public void PropNameActive(int index, string name) { } // TODO issue 5
	public void PropsNumShowInitialize() { } // TODO issue 5
	public void RefreshNameShow(bool show) { } // TODO issue 5
	public void ShowEffect(int index) { } // TODO issue 5
	public void ShowEffectNumInitialize() { } // TODO issue 5
	public void ShowPropsBgInitialize() { } // TODO issue 5
	public void ShowSpriteInitialize() { } // TODO issue 5
	/// <summary>
	/// 开局道具：用完后开始游戏（没选开局道具时直接用完）
	/// </summary>
	public void TempPropsMangger()
	{
		temPropsAllUsed = true; // TODO issue 5: 选了的开局道具（clothPorpArray）在这里生效
	}
}
