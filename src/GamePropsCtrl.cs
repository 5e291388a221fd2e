/*
 * Runs the in-game prop bar. Start subscribes to MatchGameManager's five prop-used events, zeroes
 * this level's use counters in PropsButton and paints icons, frames and counts. Each use takes one
 * prop through PlayerPropMgr, raises the counters and repaints the counts. Bar slot i maps through
 * shopItemIds to a shop item and its item type, and through limitIndex to its counter.
 * TempPropsMangger applies the props chosen before the level and then clears the choices.
 */
using UnityEngine;
using ZendeLix;
using System.Collections.Generic;

/// <summary>
/// 游戏中的道具栏
/// </summary>
public class GamePropsCtrl : MonoBehaviour
{
	public static GamePropsCtrl instance;

	/// <summary>
	/// 关卡开始前选的道具（套装）：0 爱心（加三步），1 帽子，2 鞋子（一个横竖消除的棋子）
	/// </summary>
	public static bool[] clothPorpArray = new bool[3];

	/// <summary>
	/// 道具栏的五个道具（Tool1~Tool5）对应的商品：刷新、锤子、加五步、交换、魔法棒
	/// </summary>
	private static readonly int[] shopItemIds = { 8, 6, 7, 10, 11 };
	/// <summary>
	/// 五个道具在 PropsButton.Limit 中的计数位置
	/// </summary>
	private static readonly int[] limitIndex = { 0, 4, 2, 3, 1 };
	/// <summary>
	/// Icons in bar slot order, the same order as shopItemIds.
	/// </summary>
	private static readonly string[] icons = { PropsNameSet.REFRESH_STR, PropsNameSet.HAMMER_STR, PropsNameSet.ADD_FIVE_STR, PropsNameSet.CHANGE_STR, PropsNameSet.MAGIC_WAND_STR };
	private const string PROP_BG = "dj_kuang_01";
	private const string PROP_BG_SELECT = "dj_kuang_02";
	private const string NUM_BG = "dj_shuzi_di";
	private const string BUY_BG = "dj_jiahao";

	public int[] propsNum = new int[5];
	public UISprite[] propseNumSpritBg = new UISprite[5];
	public UISprite[] propsBg = new UISprite[5];
	public UISprite[] propsIcon = new UISprite[5];
	public UILabel[] propsNumLabel = new UILabel[5];
	public UILabel[] propsName = new UILabel[5];
	public bool temPropsAllUsed;

	public static GamePropsCtrl GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		// Every subscription is removed in OnDestroy, so the static events never call a destroyed
		// bar.
		MatchGameManager.isUsedPropsRefresh += UsedRefresh;
		MatchGameManager.isUsedPropsHammer += UsedHammer;
		MatchGameManager.isUsedPropsAddFive += UsedAddFive;
		MatchGameManager.isUsedPropsChange += UsedChange;
		MatchGameManager.isUsedPropsMagic += UsedMagic;
		//本关的使用次数从零开始
		for (int i = 0; i < PropsButton.Limit.Length; i++)
		{
			// Counters restart at zero each time a level's bar starts.
			PropsButton.Limit[i] = 0;
		}
		PropsButton.PropLimit = 0;
		PropNameAllHide();
		ShowSpriteInitialize();
		ShowPropsBgInitialize();
		PropsNumShowInitialize();
	}

	void OnDestroy()
	{
		MatchGameManager.isUsedPropsRefresh -= UsedRefresh;
		MatchGameManager.isUsedPropsHammer -= UsedHammer;
		MatchGameManager.isUsedPropsAddFive -= UsedAddFive;
		MatchGameManager.isUsedPropsChange -= UsedChange;
		MatchGameManager.isUsedPropsMagic -= UsedMagic;
	}

	/// <summary>
	/// 道具对应的类型和数值
	/// </summary>
	private ModelShopItemType PropType(int index)
	{
		// Two table reads: the shop item's Pproperty picks the item type row, and its ItemType and
		// ItemValue name the prop. Slot 1 reads shop item 6.
		ModelShopItem item = DataManager.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, shopItemIds[index]);
		return DataManager.Instance.GetModel<ModelShopItemType>((int)tableID.TAB_SHOPITEMTYPE, item.Pproperty);
	}

	/// <summary>
	/// 用掉一个道具（先用套装送的，再用开局的，最后用背包的），记入本关的使用次数
	/// </summary>
	private void Used(int index)
	{
		ModelShopItemType type = PropType(index);
		PlayerPropMgr.Instance.UseProp((PlayerPropMgr.EItemType)type.ItemType, type.ItemValue, PlayerPropMgr.EPropType.ROLE, true);
		// Slot 1, the hammer, raises Limit[4]; PropLimit counts uses of every prop together.
		PropsButton.Limit[limitIndex[index]]++;
		PropsButton.PropLimit++;
		// Counts and their backgrounds are repainted from the manager after each use.
		PropsNumShowInitialize();
	}

	void UsedRefresh()
	{
		Used(0);
	}

	void UsedHammer()
	{
		Used(1);
		// Hammer, swap and magic wand call UsedPropsTools after use; refresh and add-five do not.
		PropsButton.instance.UsedPropsTools();
	}

	void UsedAddFive()
	{
		Used(2);
	}

	/// <summary>
	/// 交换用过后道具状态恢复（UsedPropsTools 里 SetPropStatusNone）
	/// </summary>
	void UsedChange()
	{
		Used(3);
		PropsButton.instance.UsedPropsTools();
	}

	void UsedMagic()
	{
		Used(4);
		PropsButton.instance.UsedPropsTools();
	}

	public void AddFiveNameShow(bool show)
	{
		// Slot 2 is the add-five prop.
		propsName[2].gameObject.SetActive(show);
	}

	public void PropNameAllHide()
	{
		foreach (UILabel name in propsName)
		{
			name.gameObject.SetActive(false);
		}
	}

	public void PropNameActive(int index, string name)
	{
		propsName[index].text = name;
		propsName[index].gameObject.SetActive(true);
	}

	/// <summary>
	/// 道具数量（套装、开局、背包的合计）
	/// </summary>
	public void PropsNumShowInitialize()
	{
		for (int i = 0; i < propsNum.Length; i++)
		{
			ModelShopItemType type = PropType(i);
			// The count is the manager's total for this item type and value.
			propsNum[i] = PlayerPropMgr.Instance.GetPropTypeCount((PlayerPropMgr.EItemType)type.ItemType, type.ItemValue);
			propsNumLabel[i].text = propsNum[i].ToString();
		}
		ShowEffectNumInitialize();
	}

	public void RefreshNameShow(bool show)
	{
		propsName[0].gameObject.SetActive(show);
	}

	/// <summary>
	/// 选中的道具
	/// </summary>
	public void ShowEffect(int index)
	{
		// Only the chosen slot changes; ShowPropsBgInitialize resets every slot.
		propsBg[index].spriteName = PROP_BG_SELECT;
	}

	/// <summary>
	/// 数量底图：有道具显示数量，没有显示购买
	/// </summary>
	public void ShowEffectNumInitialize()
	{
		for (int i = 0; i < propsNum.Length; i++)
		{
			// A count of zero shows the buy sprite instead of the number backing.
			propseNumSpritBg[i].spriteName = propsNum[i] > 0 ? NUM_BG : BUY_BG;
		}
	}

	public void ShowPropsBgInitialize()
	{
		foreach (UISprite bg in propsBg)
		{
			bg.spriteName = PROP_BG;
		}
	}

	public void ShowSpriteInitialize()
	{
		for (int i = 0; i < icons.Length; i++)
		{
			propsIcon[i].spriteName = icons[i];
		}
	}

	/// <summary>
	/// 开局道具：选了的在这里生效，然后开始游戏
	/// </summary>
	public void TempPropsMangger()
	{
		MatchGameManager match = MainGameManager.instance.MatchManager;
		if (clothPorpArray[0])
		{
			// The heart works through a prop status on the match manager.
			match.SetPropStatus(eMainGamePropStatus.AddStep_3);
		}
		if (clothPorpArray[2])
		{
			List<GameItem> items = new List<GameItem>();
			foreach (GameGrid[] row in match.m_aGrids)
			{
				foreach (GameGrid grid in row)
				{
					// Only items with a real kind in Normal status can become the line-clear item.
					if (grid != null && grid.mItem != null && grid.mItem.mKind != eItemKind.kNone && grid.mItem.mItemStatus == eItemStatus.Normal)
					{
						items.Add(grid.mItem);
					}
				}
			}
			// Random.Range with int bounds leaves out the upper bound, so any index in the list
			// can come up.
			match.ChangeHVBlock(items[Random.Range(0, items.Count)]);
		}
		for (int i = 0; i < clothPorpArray.Length; i++)
		{
			// The choices are cleared so they apply only to this level.
			clothPorpArray[i] = false;
		}
		temPropsAllUsed = true;
	}
}
