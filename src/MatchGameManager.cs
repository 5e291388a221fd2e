/*
 * Runs a match-three board: builds GameGrid cells from level data, fills them with weighted random
 * pieces, and each frame MainGridLogic steps every cell through its statuses to find lines,
 * destroy pieces, grant special pieces and let pieces fall, slide diagonally or pass through
 * teleport doors. Rows grow upward and pieces fall toward row 0. Taps and drags reach Swap and
 * SwapTo, which check vines, monsters and ropes, send special pairs to IsSpecialSwap and undo
 * swaps that make no line. When every cell stays normal for over 0.2 seconds,
 * OnFirstTimeAllGridNormal closes the turn and ScanAndRandom reshuffles a board with no move.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ZendeLix;

/// <summary>
/// 三消游戏管理类
/// </summary>
public class MatchGameManager : MonoBehaviour {

	#region 属性

	public const float DropSpeed = 0.7f;

	//格子列数
	public int tableRow = 9;
	//格子行数
	public int tableCol = 9;
	//格子间距
	public float GridPosDistancs = 80.0f;
	//格子间距2
	public float GridPosDistancs2 = 40.0f;
	/// <summary>
	/// 棋盘上格子数据
	/// </summary>
	public GameGrid[][] m_aGrids;

	/// <summary>
	/// 格子预设
	/// </summary>
	public GameObject grid;
	/// <summary>
	/// 棋子预设
	/// </summary>
	public GameObject item;
	/// <summary>
	/// 创建棋子点
	/// </summary>
	public GameObject CreatePoint;
	/// <summary>
	/// 冰块
	/// </summary>
	public GameObject IceBlock;
	/// <summary>
	/// 雪块
	/// </summary>
	public GameObject SnowBlock;
	/// <summary>
	/// 绳子
	/// </summary>
	public GameObject Rope;
	/// <summary>
	/// 藤蔓图块
	/// </summary>
	public GameObject Cirrus;
	/// <summary>
	/// 从上掉落的金豆图块
	/// </summary>
	public GameObject GoldOut;
	/// <summary>
	/// 传送门图块
	/// </summary>
	public GameObject ObjTelDoor;
	/// <summary>
	/// 毒图块
	/// </summary>
	public GameObject Poison;
	/// <summary>
	/// 金币图块
	/// </summary>
	public GameObject Special_Coin;
	/// <summary>
	/// 魔法球图块
	/// </summary>
	public GameObject Special_magciBall;
	/// <summary>
	/// 怪物图块
	/// </summary>
	public GameObject Special_Monster;
	/// <summary>
	/// 消除横竖点光效
	/// </summary>
	public GameObject Fxh;
	/// <summary>
	/// Fxv and Fxtl sit beside Fxh as line and cross clear effect objects; LoadAssets does not
	/// assign any of these three and fills FxHVs instead.
	/// </summary>
	public GameObject Fxv;
	public GameObject Fxtl;
	/// <summary>
	/// 横竖点光效列表
	/// </summary>
	public List<GameObject> FxHVs = new List<GameObject>();
	/// <summary>
	/// 普通消除点光效
	/// </summary>
	public GameObject FxNormalClear;
	/// <summary>
	/// 同色消除光效
	/// </summary>
	public GameObject FxColor;
	/// <summary>
	/// 冰块消除点光效
	/// </summary>
	public GameObject FxIceBreak;
	/// <summary>
	/// 雪块消除点光效
	/// </summary>
	public GameObject FxSnowBreak;
	/// <summary>
	/// 收集对象到达目标点光效
	/// </summary>
	public GameObject Root;
	/// <summary>
	/// 传送门消除点光效
	/// </summary>
	public GameObject FxTelDoor;
	/// <summary>
	/// 轨迹光效的父节点
	/// </summary>
	public GameObject FxTrail;
	/// <summary>
	/// 飘分光效
	/// </summary>
	public GameObject FxAddScore;
	/// <summary>
	/// 棋子反弹
	/// </summary>
	public GameObject FxBounce;
	/// <summary>
	/// 移动的光球效果
	/// </summary>
	public GameObject canYin;
	/// <summary>
	/// 飞行效果棋子预设
	/// </summary>
	public GameObject itemForEffect;

	/// <summary>
	/// TableFreeze
	/// </summary>
	public TableFreeze mFreezeCtl;

	/// <summary>
	/// 当前轮次雪块消除个数（连击数）
	/// </summary>
	public int WipeCountInCurrRound = 0;

	/// <summary>
	/// GetRandomItemByProp declares a local with this same name, so its weight total is kept in
	/// that local rather than in this field.
	/// </summary>
	public int count = 0;

	/// <summary>
	/// 魔法球出现概率
	/// </summary>
	public int MLevelMagicBallPersent;

	/// <summary>
	/// One-shot switch read by DestroyItem(x, y, deskind, freezetime): when true, a piece under a
	/// vine is destroyed after the vine is hit instead of being spared. The colour-combination
	/// callbacks set it right before each such destroy, and that method sets it back to false at
	/// the end of its normal path, so it normally covers a single call.
	/// </summary>
	private bool m_bIgnoreCirrus;
	private bool watingforCCclear;
	/// <summary>
	/// Pivot cell stored when two colour-clear pieces are swapped in IsSpecialSwap; DoCCClear sends
	/// every piece toward this cell and freezes it for one second.
	/// </summary>
	private PosIntGame CCclearpos;
	/// <summary>
	/// Set by Swap while the Swap prop is active. While true, a successful swap does not cost a
	/// step and OnFirstTimeAllGridNormal skips OnEveryTurn on piece properties; it is cleared when
	/// that method finishes or when the swap fails.
	/// </summary>
	private bool IsInForceSwapTime;
	/// <summary>
	/// Result of the most recent accepted SwapTo call. OnFirstTimeAllGridNormal runs the
	/// end-of-turn work only when it is true and then sets it back to false, so one swap closes one
	/// turn.
	/// </summary>
	public bool SucSessSwap;
	/// <summary>
	/// When true, the next successful Swap plays SwapAnimation between the two cells and clears
	/// this flag.
	/// </summary>
	public bool propSelectedSwap;
	/// <summary>
	/// Latch that makes OnFirstTimeAllGridNormal run once per settled board: MainGridLogic sets it
	/// after 0.2 seconds of all-normal cells and clears it on the first frame any cell leaves
	/// normal; SetGridLogic also clears it.
	/// </summary>
	public bool AllGridNormal;
	/// <summary>
	/// Seconds the board has been continuously all-normal, summed from Time.smoothDeltaTime and
	/// reset to zero on any busy frame.
	/// </summary>
	private float tempTimeCount;
	/// <summary>
	/// Set by SetGridLogic; while true, ScanAndRandom treats the board as having no possible move
	/// even when HavePotentialClear finds one.
	/// </summary>
	private bool mbRandom;
	/// <summary>
	/// Recomputed on every MainGridLogic pass: true only if every cell ended that pass in the
	/// normal status.
	/// </summary>
	public bool AllNormal = true;

	/// <summary>
	/// Positions from the last HavePotentialClear call, which FindItemCanClearAndShow pulses as a
	/// hint; replaced by an empty list when no move exists.
	/// </summary>
	private List<PosIntGame> l_CanBeClear = new List<PosIntGame>();
	/// <summary>
	/// Working list for OnGameWin: normal pieces still eligible for the bonus conversion. Entries
	/// are removed as they are picked, and the delayed callbacks read its Count after the whole
	/// loop has run.
	/// </summary>
	private List<GameItem> normalItem = new List<GameItem>();
	/// <summary>
	/// Tap selection history for ChooseItem, newest item at index 0; it is emptied as soon as a
	/// second item is chosen, whether or not a swap follows.
	/// </summary>
	private List<GameItem> lGame = new List<GameItem>();

	#endregion

	#region 事件代理
	/// <summary>
	/// 道具作用到爆炸使用
	/// </summary>
	public static event usedPropsAddFive isUsedPropsAddFive;
	/// <summary>
	/// The static prop events are raised directly after a prop takes effect (SetPropStatus, SwapTo,
	/// SmartT1, SetItemStatus) without a null check, so a handler must be attached before the
	/// matching prop can be used.
	/// </summary>
	public delegate void usedPropsAddFive();
	public static event usedPropsChange isUsedPropsChange;
	public delegate void usedPropsChange();
	public static event usedPropsHammer isUsedPropsHammer;
	public delegate void usedPropsHammer();
	public static event usedPropsHammerMagic isUsedPropsMagic;
	public delegate void usedPropsHammerMagic();
	public static event usedPropsLastStep isUsedPropsLastStep;
	public delegate void usedPropsLastStep();
	public static event usedPropsRefresh isUsedPropsRefresh;
	public delegate void usedPropsRefresh();
	/// <summary>
	/// Callback type for OnGameWin, which calls it once, synchronously, with the value 10 before
	/// changing any status.
	/// </summary>
	public delegate void OnGameWinDoFinish(float mdelay);
    public delegate void ItemDestroy(eItemKind ikind,eItemStatus istaus, int row, int col,eItemDesKind dkind);
    public event ItemDestroy OnItemDestroy;
    /// <summary>
    /// Raises OnItemDestroy only when a handler is attached; with none the call has no effect.
    /// DoItemCreate and DoItemWipe below follow the same pattern.
    /// </summary>
    public void DoItemDestroy(eItemKind ikind, eItemStatus istatus, int row, int col, eItemDesKind dkind)
    {
        if(OnItemDestroy!=null)
        {
            OnItemDestroy(ikind, istatus,row, col,dkind);
        }
    }

    public delegate void ItemCreate(eItemKind ikind, eItemStatus istaus, int row, int col);
    public event ItemCreate OnItemCreate;
    public void DoItemCreate(eItemKind ikind, eItemStatus istatus, int row, int col)
    {
        if (OnItemCreate != null)
        {
            OnItemCreate(ikind, istatus, row, col);
        }
    }
    public delegate void ItemWipe(eItemKind ikind, eItemStatus istaus, int row, int col);
    public event ItemWipe OnItemWipe;
    /// <summary>
    /// MainGridLogic raises this once per match, passing the match's kind and status and the
    /// coordinates of the cell being checked, which can differ from the cell where a reward piece
    /// is created.
    /// </summary>
    public void DoItemWipe(eItemKind ikind, eItemStatus istatus, int row, int col)
    {
        if (OnItemWipe != null)
        {
            OnItemWipe(ikind, istatus, row, col);
        }
    }
    public delegate void ItemArrive(int row, int col);
    public event ItemArrive OnItemArrive;
    /// <summary>
    /// Called by MainGridLogic when a piece lands and cannot fall further. Only a gold piece
    /// landing on a cell with the gold exit tile reacts: it plays a sound, starts a half-second
    /// teleport move, and only in that move's callback is destroyed, the level gold counter
    /// decreased and OnItemArrive raised. Landings of any other kind raise nothing.
    /// </summary>
    public void DoItemArrive(int row,int col)
    {
        GameGrid grid = m_aGrids[row][col];
        if (grid.haveSpecial(eSpecailItem.glodout))
        {
            GameItem gi = GetItemByPos(row, col);
            // GetItemByPos is not null-checked here; MainGridLogic calls this only after seeing a
            // piece in the cell.
            if (gi.mItemStatus == eItemStatus.Gold)
            {
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(grid.gameObject, 43);
                gi.MoveCtl.DoMove(Vector3.zero, Vector3.forward * 1000, 0.5f, MoveFunction.teleMove, (GameItem g) =>
                {
                    // ClearGold is the only destroy kind that DestroyItem lets remove a gold
                    // piece; any other kind leaves it in place and requeues the cell.
                    DestroyItem(row, col, eItemDesKind.ClearGold);
                    // Keeps the on-board gold count in step with SetGridInfo and
                    // CreateItemByCreatePoint, which raise it; CreateItemByCreatePoint spawns a
                    // new gold piece only once this reaches zero.
                    MainGameManager.instance.curLevelinfo.mCountGold--;
                    if (OnItemArrive != null)
                    {
                        OnItemArrive(row, col);
                    }       
                });
            }
        }
    }

    public delegate void SpecialItemDestroy(eSpecailItem iitem, int row, int col, eItemDesKind edeskind);
    public event SpecialItemDestroy OnSpecialItemDestroy;
    public void DoSpecialItemDestroy(eSpecailItem iitem, int row, int col, eItemDesKind edeskind)
    {
        if(OnSpecialItemDestroy!=null)
        {
            OnSpecialItemDestroy(iitem, row, col, edeskind);
        }
    }
    #endregion
    /// <summary>
    /// 当前使用的道具
    /// </summary>
    public eMainGamePropStatus _mCurGamePropStatus = eMainGamePropStatus.none;
    /// <summary>
    /// Plain pass-through to _mCurGamePropStatus; reading or writing either gives the same value.
    /// It names the prop waiting for the player's next tap or drag, or none.
    /// </summary>
    public eMainGamePropStatus mCurGamePropStatus
    {
        get
        {
            return _mCurGamePropStatus;
        }
        set
        {
            _mCurGamePropStatus = value;
        }
    }

	/// <summary>
	/// 游戏的状态
	/// </summary>
	public eGameStatus mGameStatus = eGameStatus.normal;
	/// <summary>
	/// 棋子随机概率
	/// </summary>
	public Dictionary<eItemKind, int> ItemRandomProbability = new Dictionary<eItemKind, int>(); 

	/// <summary>
	/// Bonus effects from OnGameWin still in flight; each landing effect decrements it, and
	/// reaching zero moves the game into the finishing status.
	/// </summary>
	private int EffectToItemCount = 0;

    /// <summary>
    /// 场上最大棋子
    /// </summary>
    private int mGridMax;
    /// <summary>
    /// 正常棋子计数
    /// </summary>
    private int mcount_GridNormal;

	/// <summary>
	/// Starts the end-of-level bonus with the number of unused steps. Each step picks a distinct
	/// random normal piece, waits, flies an effect piece onto it, turns it into a random line clear
	/// and adds 2500 score. Example: step 3 with ten normal pieces starts three conversions after
	/// 1.7, 1.9 and 2.1 seconds. Status goes to boundstime at once, then to tobounding or finishing
	/// from the callbacks, so the settle logic detonates the new specials.
	/// </summary>
	public void OnGameWin(int step,OnGameWinDoFinish dfinish,Vector3 posLunchStar){
		dfinish (10);
		mGameStatus = eGameStatus.boundstime;
		// With no steps left there is nothing to convert, so the game goes straight to finishing,
		// where OnFirstTimeAllGridNormal detonates any remaining specials before declaring the
		// win.
		if (step == 0) {
            mGameStatus = eGameStatus.finishing;
            return;
		}
		// Only pieces with a colour and the Normal status are candidates; gold, coin and already
		// special pieces are left out.
		normalItem.Clear ();
		for (int i = 0; i < tableRow; i++) {
			for (int j = 0; j < tableCol; j++) {
				GameItem gi = GetItemByPos (i, j);
				if (gi != null) {
					if (gi.mKind != eItemKind.kNone && gi.mItemStatus == eItemStatus.Normal) {
						normalItem.Add (gi);
					}
				}
			}
		}
		
		// delay is raised by deltaadd before each pick, so the first conversion starts after 1.7
		// seconds and each next one 0.2 seconds later.
		float delay = 1.5f;
		float deltaadd = 0.2f;
		// The counter is clamped to the candidate count because the loop below stops once the list
		// is empty; step 8 with five candidates gives five effects and a counter of 5.
		EffectToItemCount = step;
		if (step > normalItem.Count) {
			EffectToItemCount = normalItem.Count;
		}

		for (int i = 0; i < step; i++) {
			if (normalItem.Count == 0)
				break;
			// Random.Range with int bounds excludes the upper bound, so the index is valid for the
			// current list.
			int randomResult = UnityEngine.Random.Range (0, normalItem.Count);
			GameItem gf = normalItem [randomResult];
			delay += deltaadd;
            // A justDelay move serves as a timer: the piece stays put and the callback fires after
            // delay seconds with that piece as g.
            gf.MoveCtl.DoMove(Vector3.zero, Vector3.zero, delay, MoveFunction.justDelay, (GameItem g) =>
            {
                // The effect piece and its bounce effect are created at a fixed world point with
                // no parent, so they are positioned in world space.
                GameObject newItem = (GameObject)GameObject.Instantiate(itemForEffect, new Vector3(-240, 325, -50), Quaternion.identity);
                newItem.transform.parent = null;
                GameObject fxbounce = (GameObject)GameObject.Instantiate(FxBounce, new Vector3(-240, 325, -50), Quaternion.identity);
                fxbounce.transform.parent = newItem.transform;
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(fxbounce, 35);
                ItemForEffect ife = newItem.GetComponent<ItemForEffect>();

                eTextureName winTexture = eTextureName.wrong;
                ife.Init(winTexture);
                // Flies to the target cell's world position shifted 50 units along -z, over 0.7
                // seconds; the conversion happens only on arrival.
                ife.MoveTo(g.mGrid.transform.position + Vector3.back * 50, MoveFunction.linear, 0.7f, () =>
                {
                    // Range(0, 100) yields 0 to 99, so 51 to 99 (49 cases) give a horizontal clear
                    // and 0 to 50 (51 cases) a vertical one.
                    g.SetStatus(UnityEngine.Random.Range(0, 100) > 50 ? eItemStatus.HorizontalClear : eItemStatus.VerticalClear);
                    MainGameManager.instance.AddScore(g.transform.position, 2500, 1, string.Empty);
                    EffectToItemCount--;
                    // This runs after the loop has finished, so Count is the number of normal
                    // pieces that were never picked; exactly one left sends the game to tobounding
                    // instead of finishing.
                    if (normalItem.Count == 1)
                    {
                        mGameStatus = eGameStatus.tobounding;
                    }
                    else if (EffectToItemCount == 0)
                    {
                        // The last landing ends the bonus: finishing lets OnFirstTimeAllGridNormal
                        // detonate the converted pieces and then declare the win, and the level's
                        // remaining-step value is cleared.
                        mGameStatus = eGameStatus.finishing;
                        MainGameManager.instance.curLevelinfo.m_countLevelLosevalue = 0;
                        MainGameManager.instance.CalcLoseStep(1);
                    }
                });
                // The effect piece is removed four seconds after launch, which leaves room for the
                // 0.7 second flight.
                Destroy(ife.gameObject, 4);
                // One step is counted per launched effect, at launch time rather than on landing.
                MainGameManager.instance.CalcLoseStep(1);
            });
				
			// Removing the chosen piece keeps later picks distinct; the scheduled callback already
			// receives that piece through g.
			normalItem.RemoveAt (randomResult);
		}
	}

	/// <summary>
	/// Schedules detonation of every special piece on the board one after another and reports
	/// whether any was found. Example: three specials fire after 0.4, 0.7 and 1.0 seconds. Function
	/// 0 lets DestroyItem pick the blast from each piece's own status. The tobounding and finishing
	/// phases call this repeatedly until it returns false.
	/// </summary>
	public bool BombToAllItemNormal(){
		bool flag = false;
		float delay = 0.1f;
		for (int i = 0; i < tableRow; i++) {
			for (int j = 0; j < tableCol; j++) {
				GameItem gi = GetItemByPos (i,j);
				// Gold pieces are excluded, so they do not keep this method returning true.
				if (gi != null && gi.mItemStatus != eItemStatus.Normal && gi.mItemStatus != eItemStatus.Gold) {
					flag = true;
					delay += 0.3f;
					// A piece that is already moving still makes the result true but is not
					// scheduled on this call.
					if (!gi.MoveCtl.moving) {
						gi.MoveCtl.DoMove (Vector3.zero, Vector3.zero, delay, MoveFunction.justDelay, (GameItem gg) => {
							DestroyItem (gg.mGrid.mPosx, gg.mGrid.mPosy, 0, gg.mKind, eItemDesKind.HorizontalClear);
						});
					}
				}
			}
		}
		return flag;
	}
	/// <summary>
	/// 初始化棋盘
	/// </summary>
	public void InitTableBydata(JsonModelBoard tabledata ,ModelLevelInfo mlevelinfo) {
        // Builds the board from level data. The data's col field becomes tableRow and its row
        // field tableCol; each cell is placed under Root at column*80, row*80, filled from its
        // JSON cell, and its preset piece scaled in from zero. Teleport doors are paired once all
        // cells exist, the colour weights are loaded, and only then are the remaining cells filled
        // with random pieces, because RefreshRandomItems draws from those weights.
        GridPosDistancs = 80;
        tableRow = tabledata.col;
		tableCol = tabledata.row;
        mGridMax = tableCol * tableRow;
        m_aGrids = new GameGrid[tableRow][];
		//先生成grid
		for (int i=0; i<tableRow; i++)
		{
            // Centres the board on Root: with 9 columns and 9 rows at 80 units the offset is
            // -80*(4.5-0.5) = -320 on both axes, then 120 more downward. The value is the same for
            // every row, so setting it inside the loop equals setting it once.
            Root.transform.localPosition = new Vector3(-GridPosDistancs * ((float)tableCol / 2 - 0.5f), -GridPosDistancs * ((float)tableRow / 2 - 0.5f), 0) + Vector3.down * 120;
            m_aGrids[i] = new GameGrid[tableCol];
            for (int j = 0; j < tableCol; j++)
            {
                GameObject newGrid = (GameObject)GameObject.Instantiate(grid);
                newGrid.transform.parent = Root.transform;
                newGrid.transform.localPosition = new Vector3(j * GridPosDistancs, i * GridPosDistancs, 0);
                newGrid.transform.localScale = Vector3.one;
                GameGrid mg = newGrid.GetComponent<GameGrid>();
                m_aGrids[i][j] = mg;
                SetGridInfo(tabledata, mg, i, j);
                // Only pieces placed by SetGridInfo exist at this point; for empty cells
                // SetItemScale returns at once, and the random pieces added later are not scaled
                // in.
                SetItemScale(i, j, Vector3.zero, Vector3.one, 0.6f, UITweener.Style.Once, UITweener.Method.EaseOut);
            }
		}
		InitTeldoorInfo ();
		//初始化道具
		InitItemRandomProp(mlevelinfo);
		RefreshRandomItems(tabledata);
		mGameStatus = eGameStatus.normal;
		mCurGamePropStatus = eMainGamePropStatus.none;
	}
	//传送门初始信息
	public  void InitTeldoorInfo()
	{
		// Links teleport entrances to exits with the same doorid, in both directions, so FalMethod
		// and BeFillMethod can follow mOtherOne. The first unpaired entrance in the list takes the
		// first exit found with its id; if an entrance has no partner the loop stops there,
		// leaving it and any later entrances unpaired, and a log line is written.
		List< GameGrid > teldoorin = new List<GameGrid>();
		List<GameGrid> teldoorout = new List<GameGrid>();
		GameGrid pg;
		for (int i = 0; i < tableRow; i++) {
			for(int j = 0;j < tableCol;j++)
			{
				pg = m_aGrids[i][j];
				if(pg.haveSpecial(eSpecailItem.teldoor_in))
				{
					teldoorin.Add(pg);
				}
				if(pg.haveSpecial(eSpecailItem.teldoor_out))
				{
					teldoorout.Add(pg);
				}
			}
		}

		// Example: entrance ids [2, 1] and exit ids [1, 2] pair entrance 2 with the exit at index
		// 1, then entrance 1 with the exit that remains.
		while (true) {
			if(teldoorin.Count == 0 || teldoorout.Count == 0)
				break;
			STelDoor ingrid ;
			ingrid = ((STelDoor)teldoorin[0].m_dSpecialItems[eSpecailItem.teldoor_in]);

			bool matched = false;
			for(int i = 0; i< teldoorout.Count;i++)
			{
				GameGrid outgrid;
				outgrid = teldoorout[i];
				STelDoor outd = (STelDoor)outgrid.m_dSpecialItems[eSpecailItem.teldoor_out];
				if(ingrid.doorid == outd.doorid)
				{
					ingrid.SetOtherOne(outd);
					outd.SetOtherOne(ingrid);
					teldoorin.RemoveAt(0);
					teldoorout.RemoveAt(i);
					matched = true;
					break;
				}
			}
			if(!matched)
				break;
		}
		if (teldoorin.Count != 0 || teldoorout.Count != 0) {
			Debug.Log("errr have no match tele door");
		}
	}
    /// <summary>
    /// 提前加载资源
    /// </summary>
    public void LoadAssets()
    {
        // Loads the prefabs by Resources path and the effect objects by numeric id through
        // MainGameManager. InitTableBydata instantiates grid and the tile prefabs, so this has to
        // run before it.
        grid = (GameObject)Resources.Load("baseGrid");
        item = (GameObject)Resources.Load("baseItem");
        CreatePoint = (GameObject)Resources.Load("CreatPoint");
        IceBlock = (GameObject)Resources.Load("Ice");
        SnowBlock = (GameObject)Resources.Load("Snow");
        Rope = (GameObject)Resources.Load("Rope");
        GoldOut = (GameObject)Resources.Load("GoldOut");
        Cirrus = (GameObject)Resources.Load("Cirrus");
        ObjTelDoor = (GameObject)Resources.Load("TelDoor");
        Poison = (GameObject)Resources.Load("poison");
        Special_magciBall = (GameObject)Resources.Load("MagicBall");
        Special_Monster = (GameObject)Resources.Load("Monster");
        Special_Coin = (GameObject)Resources.Load("Coin");

        // Appends the objects for ids 1 to 6; the list is not cleared first, so a second call
        // makes it twelve long.
        for (int i = 0; i < 6; i++)
        {
            FxHVs.Add(MainGameManager.instance.LoadGameobjByid(i + 1));
        }

        FxNormalClear = MainGameManager.instance.LoadGameobjByid(7);
        FxColor = MainGameManager.instance.LoadGameobjByid(8);

        FxIceBreak = MainGameManager.instance.LoadGameobjByid(10);
        FxSnowBreak = MainGameManager.instance.LoadGameobjByid(14);
        FxTelDoor = MainGameManager.instance.LoadGameobjByid(11);
        FxTrail = MainGameManager.instance.LoadGameobjByid(9);
        itemForEffect = (GameObject)Resources.Load("ItemForEffect");
        FxAddScore = MainGameManager.instance.LoadGameobjByid(12);
        FxBounce = MainGameManager.instance.LoadGameobjByid(13);
        canYin=MainGameManager.instance.LoadGameobjByid(45);
    }
    #region 刷新棋子

    /// <summary>
    /// 判断当前格子是否拥有特殊图块
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    /// <param name="kind"></param>
    /// <returns></returns>
    bool HaveThisSpecialItem(int row, int col, eSpecailItem kind)
    {
        // True only when the cell's dictionary has the kind as a key with a non-null value; an
        // empty dictionary or a missing or null entry gives false.
        Dictionary<eSpecailItem, BaseSpecialItem> dbs = m_aGrids[row][col].m_dSpecialItems;
        int specitemcount = dbs.Count;
        if (specitemcount > 0)
        {
            if (dbs.ContainsKey(kind))
            {
                if (dbs[kind] != null)
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        return false;
    }
    /// <summary>
    /// grid受到正面攻击
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    public void OnGridDes(int row, int col,int value,eItemDesKind deskind)
    {
        // A direct hit on the blockers in one cell, used by DestroyItem on every cell it clears.
        // Only the first blocker found takes the hit, in the order snow, poison, ice; vines are
        // handled in DestroyItem itself. value and deskind go unchanged to the blocker's OnClear.
        Dictionary<eSpecailItem, BaseSpecialItem> dbs = m_aGrids[row][col].m_dSpecialItems;
		int specitemcount = dbs.Count;
		if (specitemcount > 0) 
		{
			if(HaveThisSpecialItem(row ,col ,eSpecailItem.snowBlock))
			{
                dbs[eSpecailItem.snowBlock].OnClear(value, deskind);

                int resid = 0;

                // Chooses the crack effect from the snow's mValue after the hit: 0 or 1 plays
                // effect 27, 2 or 3 plays effect 28, any other value leaves resid at 0.
                switch(dbs[eSpecailItem.snowBlock].mValue + 1)
                {
                    case 1:
                        resid = 27;
                        break;
                    case 2:
                        resid = 27;
                        break;
                    case 3:
                        resid = 28;
                        break;
                    case 4:
                        resid = 28;
                        break;
                }
                PlayEffectInGame(row, col, resid, 10, 0, Quaternion.identity);
			}
			else if(HaveThisSpecialItem(row,col,eSpecailItem.poison))
            {
                dbs[eSpecailItem.poison].OnClear(value, deskind);
			}
			else if(HaveThisSpecialItem(row,col,eSpecailItem.iceBlock))
			{
                dbs[eSpecailItem.iceBlock].OnClear(value, deskind);

                // Ice plays effect 10 after every hit, whatever layer remains.
                PlayEffectInGame(row, col, 10, 10, 0, Quaternion.identity);
			}
		}
    }
    /// <summary>
    /// grid受到间接攻击
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    public void OnGridIndirictDes(int row ,int col,int value,eItemDesKind deskind)
    {
        // A hit from a neighbouring clear. A piece's special property is told with a value of 1
        // whatever value is passed; then snow or else poison takes the indirect hit. Ice is not
        // touched here, so it only breaks from direct hits through OnGridDes.
        GameItem gi = GetItemByPos(row, col);
        if(gi!=null && gi.HaveSpecialProp())
        {
            gi.mSpecialProp.OnIndirictClear(1);
        }

        Dictionary<eSpecailItem, BaseSpecialItem> dbs = m_aGrids[row][col].m_dSpecialItems;
        int specitemcount = dbs.Count;
        if (specitemcount > 0)
        {
            if (HaveThisSpecialItem(row, col, eSpecailItem.snowBlock))
            {
                dbs[eSpecailItem.snowBlock].OnIndirictClear(value, deskind);

                int resid = 0;

                switch (dbs[eSpecailItem.snowBlock].mValue + 1)
                {
                    case 1:
                        resid = 27;
                        break;
                    case 2:
                        resid = 27;
                        break;
                    case 3:
                        resid = 28;
                        break;
                    case 4:
                        resid = 28;
                        break;
                }
                PlayEffectInGame(row, col, resid, 10, 0, Quaternion.identity);
            }
            else if(HaveThisSpecialItem(row, col, eSpecailItem.poison)){
                dbs[eSpecailItem.poison].OnIndirictClear(value, deskind);
            }
        }
    }
    /// <summary>
    /// 检查初始化的格子的数据
    /// </summary>
    /// <param name="Databoard"></param>
    /// <param name="curg"></param>
    /// <param name="row"></param>
    /// <param name="col"></param>
    public void SetGridInfo(JsonModelBoard Databoard, GameGrid curg, int row, int col)
    {
        // Turns one JSON cell into cell state. The data is read row by row with a stride of
        // Databoard.row, which InitTableBydata copied into tableCol: with 9 columns, cell (2, 3)
        // reads index 2*9+3 = 21. The row 0 branch gives the same index as the formula. A disabled
        // cell becomes nouse with its effect hidden and receives nothing else.
        JsonCell curc;
        if (row == 0)
        {
            curc = Databoard.cells[col];
        }
        else
        {
            curc = Databoard.cells[row * Databoard.row + col];
        }
        //holle格子
        if (curc.Disable)
        {
            curg.Init(row, col, eGameGridKind.nouse);
            curg.GridEffect.SetActive(false);
        }
        else
        {
            curg.Init(row, col, eGameGridKind.canuse);
            // Tiles on a usable cell stack independently: a create point, gold exit, one ice
            // level, a vine, any of the four ropes, the object below and the teleport doors can
            // all be present together.
            if (curc.Refresh)
            {
                CreateCreatePoints(row, col, curc.JRefresh);
            }
            if (curc.PeaCell)
            {
                CreateSpecialItemBypos(row, col, 1, eSpecailItem.glodout);
            }
            // The ice flags are checked in order and only the first set one counts, giving 1, 2 or
            // 3 layers.
            if (curc.IceFirst)
            {
                CreateSpecialItemBypos(row, col, 1, eSpecailItem.iceBlock);
            }
            else if (curc.IceSecond)
            {
                CreateSpecialItemBypos(row, col, 2, eSpecailItem.iceBlock);
            }
            else if (curc.IceThird)
            {
                CreateSpecialItemBypos(row, col, 3, eSpecailItem.iceBlock);
            }
            if (curc.Vine)
            {
                CreateSpecialItemBypos(row, col, 1, eSpecailItem.cirrus);
            }
            if (curc.TopRope)
            {
                CreateSpecialItemBypos(row, col, 1, eSpecailItem.rope_top);
            }
            if (curc.BottomRope)
            {
                CreateSpecialItemBypos(row, col, 1, eSpecailItem.rope_down);
            }
            if(curc.LeftRope)
            {
                CreateSpecialItemBypos(row, col, 1, eSpecailItem.rope_left);
            }
            if (curc.RightRope)
            {
                CreateSpecialItemBypos(row, col, 1, eSpecailItem.rope_right);
            }
            // XiaochuObj.TYPE selects what the cell starts with: 20, 14, 13 and 12 give snow of 1
            // to 4 layers, 1 to 6 a coloured piece, 11 gold, 15 poison, 16 a coin piece, and 7, 8,
            // 9 and 10 preset special pieces. Any other TYPE adds nothing.
            if (curc.XiaochuObj != null)
            {
                //雪块
                if (curc.XiaochuObj.TYPE == 20)
                {
                    CreateSpecialItemBypos(row, col, 1, eSpecailItem.snowBlock);
                }
                else if (curc.XiaochuObj.TYPE == 14)
                {
                    CreateSpecialItemBypos(row, col, 2, eSpecailItem.snowBlock);
                }
                else if (curc.XiaochuObj.TYPE == 13)
                {
                    CreateSpecialItemBypos(row, col, 3, eSpecailItem.snowBlock);
                }
                else if (curc.XiaochuObj.TYPE == 12)
                {
                    CreateSpecialItemBypos(row, col, 4, eSpecailItem.snowBlock);
                }
                else if (curc.XiaochuObj.TYPE >= 1 && curc.XiaochuObj.TYPE <= 6)
                {
                    // TYPE 1 to 6 is cast straight to eItemKind, so these data values must line up
                    // with the enum's numeric colour values. Addible 1 adds the monster property
                    // and 3 the magic ball property; other values add none.
                    curg.CreatOneItemImmid(item, (eItemKind)(curc.XiaochuObj.TYPE));
                    if (curc.XiaochuObj.Addible == 1)
                    {
                        curg.mItem.AddOneSpecialProperty(eItemproperty.monster);
                    }
                    else if (curc.XiaochuObj.Addible == 3)
                    {
                        curg.mItem.AddOneSpecialProperty(eItemproperty.magicBall);
                    }
                }
                //金子豆
                else if (curc.XiaochuObj.TYPE == 11)
                {
                    // Gold and coin pieces carry kNone as their kind, so CanBeSameItem never
                    // matches them with anything. The gold counter raised here is what
                    // CreateItemByCreatePoint and DoItemArrive keep track of.
                    curg.CreatOneItemImmid(item, eItemKind.kNone);
                    curg.mItem.SetStatus(eItemStatus.Gold);
                    MainGameManager.instance.curLevelinfo.mCountGold++;
                }
                //毒图块
                else if (curc.XiaochuObj.TYPE == 15)
                {
                    CreateSpecialItemBypos(row, col, 1, eSpecailItem.poison);
                }
                else if (curc.XiaochuObj.TYPE == 16)
                {
                    curg.CreatOneItemImmid(item, eItemKind.kNone);
                    curg.mItem.AddOneSpecialProperty(eItemproperty.coin);

                }
                //横条
                else if (curc.XiaochuObj.TYPE == 7)
                {
                    // Preset special pieces get fixed colours: horizontal is kcolor2, vertical
                    // kcolor4 and cross kcolor3, while the colour clear piece has no kind.
                    curg.CreatOneItemImmid(item, eItemKind.kcolor2);
                    curg.mItem.SetStatus(eItemStatus.HorizontalClear);
                }
                //竖条
                else if (curc.XiaochuObj.TYPE == 8)
                {
                    curg.CreatOneItemImmid(item, eItemKind.kcolor4);
                    curg.mItem.SetStatus(eItemStatus.VerticalClear);
                }
                //十字块
                else if (curc.XiaochuObj.TYPE == 9)
                {
                    curg.CreatOneItemImmid(item, eItemKind.kcolor3);
                    curg.mItem.SetStatus(eItemStatus.TLClear);
                }
                //同色块
                else if (curc.XiaochuObj.TYPE == 10)
                {
                    curg.CreatOneItemImmid(item, eItemKind.kNone);
                    curg.mItem.SetStatus(eItemStatus.ColorClear);
                }
            }
            //传送门
            if (curc.EnterPort)
            {
                // The door's value comes from EnterValue or ExporValue; InitTeldoorInfo later
                // pairs doors by their doorid.
                CreateSpecialItemBypos(row, col, curc.EnterValue, eSpecailItem.teldoor_in);
            }
            if (curc.ExportPort)
            {
                CreateSpecialItemBypos(row, col, curc.ExporValue, eSpecailItem.teldoor_out);
            }
        }
    }

	/// <summary>
	/// 刷新数据
	/// </summary>
	public void RefreshRandomItems(JsonModelBoard Databoard)
    {
        {
            // Fills every settable cell whose JSON cell has no preset object with a weighted
            // random piece, scanning from row 0 upward and left to right. Each new piece is
            // rerolled in place until CountMatch3ByStatus reports no line through it, so no line
            // forms with the pieces placed so far. If the result leaves no possible move, the
            // whole pass is repeated with the same data until HavePotentialClear succeeds.
            JsonCell curc;
            for (int row = 0; row < tableRow; row++)
            {
                for (int col = 0; col < tableCol; col++)
                {
                    GameGrid curg = m_aGrids[row][col];
                    //InitData
                    if (row == 0)
                    {
                        curc = Databoard.cells[col];
                    }
                    else
                    {
                        curc = Databoard.cells[row * Databoard.row + col];
                    }
                    if (curg.CanSetItem() && curc.XiaochuObj == null)
                    {
                        curg.CreatOneItemImmid(item, GetRandomItemByProp());
                        while (true)
                        {
                            // CountMatch3ByStatus returns null only for an empty cell, and this
                            // cell has just received a piece, so the result is a list here.
                            if (CountMatch3ByStatus(row, col).Count > 0)
                            {
                                GameItem gi = curg.mItem;
                                // Init gives the same piece object a new random kind while keeping
                                // its grid, instead of creating another piece.
                                gi.Init(GetRandomItemByProp(), gi.mGrid);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        //calc see. if no have potential. refresh again
        if (!HavePotentialClear())
        {
            RefreshRandomItems(Databoard);
        }
    }
    /// <summary>
    /// 初始化棋子概率
    /// </summary>
    /// <param name="mlevelinfo"></param>
    void InitItemRandomProp(ModelLevelInfo mlevelinfo)
    {
        // Only colours with a positive weight enter the table, so a weight of 0 removes that
        // colour from random fills. The magic ball percentage is stored for
        // CreateItemByCreatePoint.
        if (mlevelinfo.Prop_c1 > 0)
        {
            ItemRandomProbability.Add(eItemKind.kcolor1,mlevelinfo.Prop_c1);
        }
        if (mlevelinfo.Prop_c2 > 0)
        {
            ItemRandomProbability.Add(eItemKind.kcolor2, mlevelinfo.Prop_c2);
        }
        if (mlevelinfo.Prop_c3 > 0)
        {
            ItemRandomProbability.Add(eItemKind.kcolor3, mlevelinfo.Prop_c3);
        }
        if (mlevelinfo.Prop_c4 > 0)
        {
            ItemRandomProbability.Add(eItemKind.kcolor4, mlevelinfo.Prop_c4);
        }
        if (mlevelinfo.Prop_c5 > 0)
        {
            ItemRandomProbability.Add(eItemKind.kcolor5, mlevelinfo.Prop_c5);
        }
        if (mlevelinfo.Prop_c6 > 0)
        {
            ItemRandomProbability.Add(eItemKind.kcolor6, mlevelinfo.Prop_c6);
        }
        MLevelMagicBallPersent = mlevelinfo.Magic;
    }

    /// <summary>
    /// 根据随机概率获得棋子种类
    /// </summary>
    /// <returns></returns>
    eItemKind GetRandomItemByProp()
    {
        // Weighted draw over ItemRandomProbability. res is uniform in 1..total, and each weight is
        // subtracted in enumeration order until res falls within one. Example: weights 10, 30 and
        // 60 total 100; res 35 passes the first (35 > 10, leaving 25) and stops at the second (25
        // <= 30), returning that colour. With an empty table the total is 0, Range(1, 1) gives 1,
        // no key is visited and kNone is returned after the log line.
        int count = 0;
        foreach (eItemKind ikind in ItemRandomProbability.Keys)
        {
            count += ItemRandomProbability[ikind];
        }
        int res = UnityEngine.Random.Range(1, count + 1);
        foreach (eItemKind ikind in ItemRandomProbability.Keys)
        {
            int porper = ItemRandomProbability[ikind];
            if (res > porper)
            {
                res -= porper;
            }
            else
            {
                return ikind;
            }
        }
        Debug.Log("wrong logic");
        return eItemKind.kNone;
    }
	#endregion

    /// <summary>
    /// 创建新的棋子
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="kind"></param>
    public GameItem CreateOneItem(int x,int y,eItemKind kind,bool IfImmid)
    {
        // Places a new piece at (x, y) unless the cell already holds one, in which case it logs a
        // warning and returns the existing piece. A caller's following SetStatus then applies to
        // that piece, as in MainGridLogic when the reward cell is still occupied. IfImmid chooses
        // the grid's immediate creation over CreatOneItem.
        GameGrid curg = m_aGrids[x][y];
        if (curg.mItem != null)
        {
            Debug.LogWarning("grid "+x+"||"+y+"|"+ "alreadty have item! but need creat!");
            return curg.mItem;
        }
        if (IfImmid)
        {
            return curg.CreatOneItemImmid(item, kind);
        }
        else
        {
            return curg.CreatOneItem(item, kind);
        }
    }
    //道具：大随机
    protected bool BigRandomImpl()
    {
        // One reshuffle attempt. It gathers every piece that is not under a vine, not gold and has
        // no special property, deals them back at random to the same positions in data only, then
        // breaks any line by swapping a matched piece with a random dealt one until none remain.
        // If no move is possible it tries again, up to 20 attempts counted in mCurrRandomCount;
        // otherwise every dealt piece is animated to its new cell and true is returned.
        FreshAnimation();
        mCurrRandomCount++;
        List<GameItem> lgames = new List<GameItem>();
        int randomItemCount = 0;
        List<PosIntGame> lp = new List<PosIntGame>();
        // lgames and lp are built in the same order, one entry each, so each collected position
        // can receive one collected piece.
        for (int i = 0; i < tableRow; i++)
        {
            for (int j = 0; j < tableCol; j++)
            {
                GameItem gi = GetItemByPos(i, j);
                if (gi != null)
                {
                    if (!gi.mGrid.haveSpecial(eSpecailItem.cirrus) && gi.mItemStatus != eItemStatus.Gold)
                    {
                        if (gi.HaveSpecialProp())
                        {
                            continue;
                        }
                        lgames.Add(gi);
                        lp.Add(new PosIntGame(i, j));
                        randomItemCount++;
                    }
                }
            }
        }
        List<GameItem> lplaced = new List<GameItem>();
        foreach (PosIntGame p in lp)
        {
            GameGrid gg = m_aGrids[p.mX][p.mY];
            if (gg.CanSetItem())
            {
                if (lgames.Count == 0)
                {
                    break;
                }
                int resd = UnityEngine.Random.Range(0, lgames.Count);
                GameItem gi2 = lgames[resd];
                // Only the item and grid references change here; the pieces keep their current
                // transforms until the animation at the end moves them.
                gg.mItem = gi2;
                gi2.mGrid = gg;

                lgames.RemoveAt(resd);
                lplaced.Add(gi2);
            }
        }
        while (true)
        {
            // CountMatch3ByStatus() scans the whole board; each pass swaps one cell of every
            // reported line and scans again until no line is left.
            var m = CountMatch3ByStatus();
            if (m.Count == 0)
                break;
            foreach (Match mm in m)
            {
                // Swapping a matched cell with a random dealt piece changes the colours along the
                // line; SwapData's return value is not needed, since the loop rescans anyway.
                GameItem ki = lplaced[UnityEngine.Random.Range(0, lplaced.Count)];
                GameGrid gi = ki.mGrid;
                int[] matchPoint = GetMatchPoint(mm);
                // GetMatchPoint returns null when every point of the line is under a vine, gold or
                // carries a property, since those pieces stay where they are; such a line is
                // skipped on this pass.
                if (matchPoint == null)
                {
                    continue;
                }
                SwapData(matchPoint[0], matchPoint[1], gi.mPosx, gi.mPosy);
            }
        }
        // mCurrRandomCount is raised at the start of every attempt and reset only by BigRandom, so
        // the 20th attempt without a possible move returns false instead of recursing.
        if (!HavePotentialClear())
        {
            if (mCurrRandomCount < 20)
            {
                return BigRandomImpl();
            }
            else
            {
                return false;
            }
        }
        else
        {
            foreach (GameItem ggi in lplaced)
            {
                // Each piece slides from where it stood to its new cell over 1.5 seconds and is
                // shifted one unit along -z once it arrives.
                ggi.MoveCtl.DoMove(Vector3.zero, ggi.mGrid.transform.localPosition, 1.5f, MoveFunction.pirMove, (GameItem ggg) =>
                    {
                        randomItemCount--;
                        ggg.transform.localPosition += Vector3.back;
                    });
            }
            return true;
        }

    }
    /// <summary>
    /// 刷新动画
    /// </summary>
    void FreshAnimation()
    {
        // Only plays the shuffle sound; the motion itself is started at the end of BigRandomImpl.
        ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(161, 8);
    }
    /// <summary>
    /// Returns the first point of the line whose piece the shuffle may move (not under a vine, not
    /// gold, no special property) as {row, column}, or null if none qualifies.
    /// </summary>
    int[] GetMatchPoint(Match m)
    {
        int[] xy = new int[2];
        foreach (PosIntGame p in m.mlpoints)
        {
            GameItem gi = GetItemByPos(p.mX, p.mY);
            if (gi != null)
            {
                if (gi.mGrid.haveSpecial(eSpecailItem.cirrus) || gi.mItemStatus == eItemStatus.Gold)
                {
                    continue;
                }
                else
                {
                    if (gi.HaveSpecialProp())
                    {
                        continue;
                    }
                    xy[0] = p.mX;
                    xy[1] = p.mY;
                    return xy;
                }
            }
        }
        return null;
    }

	/// <summary>
	/// Refresh prompt state read by ScanAndRandom. isCanFreshFloat below zero means the no-move
	/// prompt has not been shown; ScanAndRandom sets it to 10 when it shows the prompt, and a
	/// positive value together with isCanFresh lets it run BigRandom. BigRandom resets both.
	/// </summary>
	public bool isCanFresh = false;
	public float isCanFreshFloat = -1;
    /// <summary>
    /// 大随机当前的次数
    /// </summary>
    protected int mCurrRandomCount;
    /// <summary>
    /// Entry point for a reshuffle: clears the prompt state, resets the attempt counter and runs
    /// BigRandomImpl. If all 20 attempts fail to produce a possible move, the level ends as a loss
    /// through GameFinishi(false).
    /// </summary>
    public void BigRandom()
    {
        isCanFresh = false;
        isCanFreshFloat = -1;
		mCurrRandomCount = 0;
        bool success = BigRandomImpl();
        if (!success)
        {
            StartCoroutine(MainGameManager.instance.GameFinishi(false));
        }
    }
    /// <summary>
    /// 创建创造方块点
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    /// <param name="js"></param>
    public void CreateCreatePoints(int row, int col, JsonRefresh js)
    {
        // A create point is built from its own prefab and JSON spawn probabilities rather than
        // through CreateSpecialItemBypos; its entry in the cell's dictionary is what MainGridLogic
        // and GridCanBeFalled test for.
        GameGrid curg = m_aGrids[row][col];
        GameObject baseR = (GameObject)GameObject.Instantiate(CreatePoint);
        baseR.transform.parent = Root.transform;
        baseR.transform.localScale = Vector3.one;
        SCreatePoint scp = baseR.GetComponent<SCreatePoint>();
        scp.Init(curg, eSpecailItem.createpoint, 1);
        scp.InitProbsByJson(js);
        curg.m_dSpecialItems[eSpecailItem.createpoint] = scp;
    }
    /// <summary>
    /// 根据特殊图块种类获取预设
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public GameObject GetObjByKind(eSpecailItem item)
    {
        // Maps a tile kind to its prefab. Kinds not listed log and return null, which Instantiate
        // in CreateSpecialItemBypos cannot use, so only these kinds may be passed there.
        switch (item)
        {
            case eSpecailItem.createpoint:
                return CreatePoint;
            case eSpecailItem.teldoor_in:
            case eSpecailItem.teldoor_out:
                return ObjTelDoor;
            case eSpecailItem.iceBlock:
                return IceBlock;
            case eSpecailItem.snowBlock:
                return SnowBlock;
            case eSpecailItem.rope_top:
            case eSpecailItem.rope_down:
            case eSpecailItem.rope_left:
            case eSpecailItem.rope_right:
                return Rope;
            case eSpecailItem.cirrus:
                return Cirrus;
            case eSpecailItem.poison:
                return Poison;
            case eSpecailItem.glodout:
                return GoldOut;
            default:
                Debug.Log("errrr");
                return null;
        }
    }
    /// <summary>
    /// 创建特殊图块
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    public void CreateSpecialItemBypos(int row, int col, int value, eSpecailItem item)
    {
        // Instantiates a tile prefab under Root and registers it in the cell by kind. Unusable
        // cells are refused with a log line. Assigning through the indexer replaces any entry of
        // the same kind in that cell's dictionary.
        GameGrid curg = m_aGrids[row][col];
        if (curg.mGridKind == eGameGridKind.nouse)
        {
            Debug.Log("no use grid can not create");
            return;
        }
        GameObject baseR;
        baseR = (GameObject)GameObject.Instantiate(GetObjByKind(item));
        baseR.transform.parent = Root.transform;
        baseR.transform.localScale = Vector3.one;
        BaseSpecialItem bsi = baseR.GetComponent<BaseSpecialItem>();
        bsi.Init(curg, item, value);
        curg.m_dSpecialItems[item] = bsi;
    }
    /// <summary>
    /// 根据contror创建item
    /// </summary>
    /// <param name="i"></param>
    /// <param name="j"></param>
	public void CreateItemByCreatePoint(int i, int j)
    {
        // Spawns the next piece at a create point. When the level has an unmet collect-gold goal
        // and no gold is on the board, the point drops a gold piece and raises the counter
        // instead; otherwise it draws a colour from the point's own probabilities and may add a
        // magic ball. MainGridLogic calls this only for an empty ready cell that has a create
        // point and no obstacle.
        GameGrid gg = m_aGrids[i][j];
        SCreatePoint scp = (SCreatePoint)gg.m_dSpecialItems[eSpecailItem.createpoint];
        if (MainGameManager.instance.curLevelinfo.m_lWinconditions.ContainsKey(eLevelWinCondition.collect_gold))
        {
            LevelWinCondition lwc = MainGameManager.instance.curLevelinfo.m_lWinconditions[eLevelWinCondition.collect_gold];
            if (MainGameManager.instance.curLevelinfo.mCountGold == 0 && lwc.mCurVelue < lwc.mWinValue)
            {
                MainGameManager.instance.curLevelinfo.mCountGold++;
                CreateOneItem(scp.fatherGrid.mPosx, scp.fatherGrid.mPosy, eItemKind.kNone, false).SetStatus(eItemStatus.Gold);
                return;
            }
        }
        eItemKind ik = scp.GetRandomItem();
        GameItem gt = CreateOneItem(scp.fatherGrid.mPosx, scp.fatherGrid.mPosy, ik, false);

        if (MLevelMagicBallPersent != 0)
        {
            // Range(0, 100) gives 0 to 99, so a percentage of 15 adds the magic ball when the roll
            // is 0 to 14, 15 rolls in 100.
            int radom = UnityEngine.Random.Range(0, 100);
            if (radom < MLevelMagicBallPersent)
            {
                gt.AddOneSpecialProperty(eItemproperty.magicBall);
            }

        }
    }
    #region getter and setter ... etc

	/// <summary>
	/// 根据坐标获取一个格子的棋子
	/// </summary>
	/// <returns>空格子返回null</returns>
    public GameItem GetItemByPos(int x, int y)
    {
        // Out-of-range coordinates log a warning and return null instead of throwing, which lets
        // the blast loops in DestroyItem probe cells past the board edge.
        if (x < 0 || y < 0 || x > tableRow - 1 || y > tableCol - 1)
        {
            Debug.LogWarning("use the wrong index"+x+"|"+y);
            return null;
        }
        if (m_aGrids[x][y].mItem == null)
        {
            return null;
        }
        return m_aGrids[x][y].mItem;
    }

    public bool HaveItemInGrid(int x, int y)
    {
        return (GetItemByPos(x, y) != null);
    }

    /// <summary>
    /// kNone stands both for an empty cell and for pieces without colour such as gold or coin
    /// pieces.
    /// </summary>
    public eItemKind GetItemKindByPos(int x, int y)
    {
        if (GetItemByPos(x, y) == null)
        {
            return eItemKind.kNone;
        }
        return GetItemByPos(x, y).mKind;
    }
    //清除缩放格子状态
    public void ClearAllItemScale()
    {
        // Stops every hint pulse by retargeting each piece's scale tween from 1 to 1 over 0.1
        // seconds.
        for (int i = 0; i < tableRow; i++)
        {
            for (int j = 0; j < tableCol; j++)
            {
                ClearTweenScale(i, j);
            }
        }
    }
    //设置可消除棋子处于缩放状态
    public void FindItemCanClearAndShow()
    {
        // HavePotentialClear is called for its side effect of refreshing l_CanBeClear; with no
        // move found the list is empty and nothing pulses.
        bool flag = HavePotentialClear();
        foreach (PosIntGame p in l_CanBeClear)
        {
            AddTweenScale(p.mX, p.mY);
        }
    }
    //设置可消除棋子处于缩放状态
    public void SetItemCanClear(int x, int y, int offx, int offy)
    {
        // Pulses offx cells going down the rows from (x, y) and offy cells going left along the
        // row; both loops start at i = 0, so (x, y) is pulsed by each. Example: offx 3, offy 0
        // pulses (x, y), (x-1, y) and (x-2, y). Every cell touched must hold a piece, since
        // AddTweenScale does not check.
        for (int i = 0; i < offx; i++)
        {
            AddTweenScale(x - i, y);
        }
        for (int i = 0; i < offy; i++)
        {
            AddTweenScale(x, y - i);
        }
    }
    //对于特殊棋子爆炸处理
    public void CalcSpecailClear(SpecialClear sc)
    {
        // Fires a special collected by DestroyItemCanClear with DestroyItem's function codes:
        // horizontal 2, vertical 3, cross 4. Other statuses, including ColorClear, do nothing
        // here.
        switch (sc.mItemStatus)
        {
            case eItemStatus.HorizontalClear:
                DestroyItem(sc.mItemPos.mX, sc.mItemPos.mY, 2, sc.mItemKind, eItemDesKind.HorizontalClear);               
                break;
            case eItemStatus.VerticalClear:
                DestroyItem(sc.mItemPos.mX, sc.mItemPos.mY, 3, sc.mItemKind, eItemDesKind.VerticalClear);                
                break;
            case eItemStatus.TLClear:
                DestroyItem(sc.mItemPos.mX, sc.mItemPos.mY, 4, sc.mItemKind, eItemDesKind.TLClear);                
                break;
        }
    }
    //单格计算爆炸功能ID
    public int CalcSpecailClearFunction(GameGrid grid)
    {
        // Function code used by DestroyItem: 1 plain, 2 row, 3 column, 4 diamond, 5 colour. A vine
        // or a monster property forces 1 so the special effect does not fire. The status is read
        // before any null check, so the grid must hold a piece.
        eItemStatus itemstatus = grid.mItem.mItemStatus;
        //occouping by cirrus. cannot use any special clear
        if (grid.m_dSpecialItems.ContainsKey(eSpecailItem.cirrus))
        {
            return 1;
        }
        if (grid.mItem != null && grid.mItem.mSpecialProp != null && grid.mItem.mSpecialProp.mKind == eItemproperty.monster)
        {
            return 1;
        }
        switch (itemstatus)
        {
            case eItemStatus.Normal:
                return 1;
            case eItemStatus.HorizontalClear:
                return 2;
            case eItemStatus.VerticalClear:
                return 3;
            case eItemStatus.TLClear:
                return 4;
            case eItemStatus.ColorClear:
                return 5;
            default:
                return 1;
        }
    }
    //获取某个grid里棋子的信息
    public SpecialClear GetSpecialInfoByPos(int x, int y)
    {
        // Snapshot of a special piece's position, kind and status, or null for an empty cell or a
        // Normal piece.
        GameItem gi = GetItemByPos(x, y);
        if (gi == null)
        {
            return null;
        }
        else
        {
            if (gi.mItemStatus == eItemStatus.Normal)
            {
                return null;
            }
            else
            {
                return new SpecialClear(x, y, gi.mKind, gi.mItemStatus);
            }
        }
    }
    /// <summary>
    /// 消除可消藕的棋子
    /// </summary>
    /// <param name="lp"></param>
	public List<SpecialClear> DestroyItemCanClear(List<PosIntGame> lp,int function)
    {
        // Destroys the plain pieces of a line and collects its specials. A special piece under a
        // vine is treated as plain and sent to DestroyItem, which only hits the vine. The returned
        // specials are not destroyed here; MainGridLogic fires them afterwards through
        // CalcSpecailClear.
        List<SpecialClear> lspc = new List<SpecialClear>();
        if (lp != null)
        {
            foreach (PosIntGame p in lp)
            {
                SpecialClear sc = GetSpecialInfoByPos(p.mX, p.mY);
                GameGrid curg = m_aGrids[p.mX][p.mY];
                if (curg.m_dSpecialItems.ContainsKey(eSpecailItem.cirrus))
                {
                    BaseSpecialItem si = curg.m_dSpecialItems[eSpecailItem.cirrus];
                    if (si != null)
                        sc = null;
                }
                if (sc != null)
                {
                    lspc.Add(sc);
                }
                else
                {
                    DestroyItem(p.mX, p.mY, eItemDesKind.Normal);
                }
            }
        }
        return lspc;
    }
	
    /// <summary>
    /// 判断是否需要消除
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="SpecialItems"></param>
    /// <returns></returns>
    public bool CheckBeDesItem(int x, int y, List<PosIntGame> SpecialItems)
    {
        // Used by the line and diamond blasts: a special piece not already being destroyed is
        // added to SpecialItems and true is returned, so the caller skips it and CalcIndirectClear
        // fires it later as a chain. Empty cells, Normal pieces and pieces already destroying give
        // false, and the caller destroys the cell directly.
        GameItem gi = GetItemByPos(x, y);
        if (gi == null)
        {
            return false;
        }
        if (!gi.HaveDes && gi.mItemStatus != eItemStatus.Normal)
        {
            SpecialItems.Add(new PosIntGame(x, y));
            return true;
        }
        return false;
    }
    /// <summary>
    /// 处理间接消除的情况
    /// </summary>
    /// <param name="SpecialItems"></param>
	public void CalcIndirectClear(List<PosIntGame> SpecialItems,eItemKind ikind,eItemDesKind deskind)
    {
        // Each collected special fires with function 0, so DestroyItem works out its blast from
        // the piece's own status; ikind is used only if the cell has become empty.
        foreach (PosIntGame si in SpecialItems)
        {
            DestroyItem(si.mX, si.mY,0,ikind,deskind);
        }
    }
    /// <summary>
    /// 目标飞行效果
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    /// <param name="color"></param>
    public void ItemGoToTarget(int row, int col, eLevelWinCondition condition,EffctItemMoveCtl.MoveOk moveok)
    {
        // Flies a copy of the collected piece from its cell to the win-condition icon for that
        // condition over one second, then calls moveok. Conditions outside the nine listed keep
        // the wrong texture. The copy is destroyed 2.2 seconds after launch, and the trail effect
        // parented to it goes with it.
        GameGrid curg = m_aGrids[row][col];
        GameObject gi = (GameObject)GameObject.Instantiate(itemForEffect);
        gi.transform.parent = null;
        gi.transform.position = curg.transform.position;
        ItemForEffect ife = gi.GetComponent<ItemForEffect>();

        eTextureName etex = eTextureName.wrong;
        switch (condition)
        {
            case eLevelWinCondition.collect_c1:
                etex = eTextureName.color1_item;
                break;
            case eLevelWinCondition.collect_c2:
                etex = eTextureName.color2_item;
                break;
            case eLevelWinCondition.collect_c3:
                etex = eTextureName.color3_item;
                break;
            case eLevelWinCondition.collect_c4:
                etex = eTextureName.color4_item;
                break;
            case eLevelWinCondition.collect_c5:
                etex = eTextureName.color5_item;
                break;
            case eLevelWinCondition.collect_c6:
                etex = eTextureName.color6_item;
                break;
            case eLevelWinCondition.collect_ice:
                etex = eTextureName.ice_block1;
                break;
            case eLevelWinCondition.collect_snow:
                etex = eTextureName.snow_block1;
                break;
            case eLevelWinCondition.collect_gold:
                etex = eTextureName.glod_item;
                break;
        }
        ife.Init(etex);

        ife.MoveTo(WinConditionShow.Instance.GetTf((int)condition).position + Vector3.back * 10, MoveFunction.pieAndScale, 1, moveok);
        GameObject.Destroy(ife.gameObject, 2.2f);

        GameObject gif = PlayEffectInGame(row, col, 9, 5, 40, Quaternion.identity);
        gif.transform.parent = ife.transform;

        // Setting transform.parent keeps the world position, so the copy stays where it was and is
        // then shifted 80 units along -z in TopObj's local space.
        ife.transform.parent = GameSceneCtrl.Instacne.TopObj.transform;

        ife.transform.localPosition += Vector3.back * 80;
    }
    /// <summary>
    /// 在棋盘中播放效果
    /// </summary>
    /// <param name="posx"></param>
    /// <param name="posy"></param>
    /// <param name="resid"></param>
    /// <param name="destime"></param>
    public GameObject PlayEffectInGame(int posx, int posy, int resid, float destime, float offz, Quaternion rot)
    {
        // destime is overwritten, so every effect placed through this method is destroyed after 20
        // seconds whatever value is passed. The sound index comes from the ModelEffect row for
        // resid, and the effect sits at the cell's local position shifted offz units along -z.
        destime = 20;
        ModelEffect me = Singleton<DataManager>.Instance.GetModel<ModelEffect>(116,resid);
        GameObject go = Singleton<GameEffectMgr>.Instance.GetEffectObj(resid);
        go.transform.parent = Root.transform;
        go.transform.localPosition = m_aGrids[posx][posy].transform.localPosition + Vector3.back * offz;
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = rot;
		Singleton<PlaySoundManager>.Instance.PlaySound(go,me.SoundIndex);
		Destroy(go, destime);

        return go;
    }

	public void PlayEffectInGame(int posx, int posy, int resid, float destime, float offz, Quaternion rot,DestoryDel desdel)
    {
        // Same placement, plus a DestroyAndDelay component initialised with desdel.
        GameObject go = PlayEffectInGame(posx, posy, resid, destime, offz, rot);
        go.AddComponent<DestroyAndDelay>().Init(desdel);
    }
    public void DestroyItem(int x, int y, eItemDesKind deskind,float freezetime)
    {

        // The base destroy for one cell. A vine absorbs the hit: it is cleared once, the cell is
        // requeued, and the piece survives unless m_bIgnoreCirrus is set. A gold piece survives
        // any kind other than ClearGold and is likewise requeued. Otherwise the cell is frozen for
        // freezetime and the piece destroyed. On every path that does not return early, including
        // an empty cell, the cell's blockers then take a direct hit through OnGridDes, so blasts
        // also break ice and snow under gaps.
        GameItem curi = GetItemByPos(x, y);
        if (curi != null)
        {
            GameGrid g = m_aGrids[x][y];
            //拥有藤蔓的
            if (g.haveSpecial(eSpecailItem.cirrus))
            {
                g.m_dSpecialItems[eSpecailItem.cirrus].OnClear(1,deskind);
                PlayEffectInGame(x, y, 46, 10, 0, Quaternion.identity);
                // waiting with arrival already true makes MainGridLogic move the cell back to
                // ready on its next pass and try to drop the piece again.
                g.SetGridStatus(eGameGridStatus.waiting);
                g.SetItemArrive(true);
                if (!m_bIgnoreCirrus)
                {
                    return;
                }
            }

            //装有金豆的
            if (curi.mItemStatus == eItemStatus.Gold && deskind != eItemDesKind.ClearGold)
            {
                g.SetGridStatus(eGameGridStatus.waiting);
                g.SetItemArrive(true);
                return;
            }
            g.SetGridFreeze(freezetime);
            curi.DoDestroy(deskind);

            PlayEffectInGame(x, y, 7, 1, 10, Quaternion.identity);
            
        }
        if (!IndexOutofBound(x, y))
        {
			OnGridDes(x,y,1,deskind);
        }
        // Reset on the normal path so the vine override covers only the call it was set for.
        m_bIgnoreCirrus = false;
    }
    public void DestroyItem(int x, int y, eItemDesKind deskind)
    {
        // Default freeze of 0.1 seconds for plain clears.
        DestroyItem(x, y, deskind, 0.1f);
    }

	/// <summary>
	/// 消除
	/// </summary>
	/// <param name="x">x坐标</param>
	/// <param name="y">y坐标</param>
	public void DestroyItem(int x, int y,int function,eItemKind itemkind,eItemDesKind deskind)
    {
        // Dispatches a blast by function code (see CalcSpecailClearFunction). With function 0 the
        // code comes from the piece itself, and nothing happens if the cell is empty or the piece
        // is already destroying. Coordinates off the board return at once, so blasts aimed past
        // the edge by the swap combinations do nothing. itemkind is replaced by the current
        // piece's kind whenever the cell is occupied.
        eItemKind itemkindkeep = itemkind;
		if (IndexOutofBound (x, y))
			return;
		GameGrid curg = m_aGrids [x] [y];
		GameItem curgitem = GetItemByPos(x, y);
        if (function == 0)
        {
            if (curgitem == null)
            {
                return;
            }
            if (curgitem.HaveDes)
            {
                return;
            }
            function = CalcSpecailClearFunction(curg);

        }
		if (curgitem == null) {
            itemkind = itemkindkeep;
		} else {
            itemkind = curgitem.mKind;
		}
        switch (function)
        {
            //只针对爆炸本身的效果
            //本身不爆炸的情况下应该return
            case 1:
                // Code 1 is a plain clear with a 0.2 second freeze.
                if (curgitem != null)
                {
                    DestroyItem(x, y,deskind,0.2f);
                }
                break;
            case 2:
                //横条全体
                DestroyItem(x, y, eItemDesKind.Normal, 0.6f);
                // The row blast first clears its own cell, then walks right and then left.
                // Specials met on the way are collected for a chain; a coin piece is destroyed and
                // stops that direction; every other cell, even empty, gets DestroyItem so its
                // blockers are hit. Example: y = 2 on a 9-column board with a coin at column 5
                // clears columns 3, 4 and 5 on the right, then 1 and 0 on the left.
                List<PosIntGame> SpecialItems = new List<PosIntGame>();
                for (int j = y + 1; j < tableCol; j++)
                {
                    if (!CheckBeDesItem(x, j, SpecialItems))
                    {
                        GameItem gtestg = GetItemByPos(x, j);
                        if (gtestg != null && gtestg.HaveSpecialProp(eItemproperty.coin))
                        {
                            //对于金币特殊处理
                            DestroyItem(x, j, deskind, 0.6f);
                            break;
                        }
                        DestroyItem(x, j, deskind, 0.6f);
                    }
                }
                for (int j = y - 1; j >= 0; j--)
                {
                    if (!CheckBeDesItem(x, j, SpecialItems))
                    {
                        GameItem gtestg = GetItemByPos(x, j);
                        if (gtestg != null && gtestg.HaveSpecialProp(eItemproperty.coin))
                        {
                            DestroyItem(x, j,deskind, 0.6f);
                            break;
                        }
                        DestroyItem(x, j,deskind, 0.6f);
                    }
                }
                // Chained specials fire only after both sweeps, with the blasting piece's kind;
                // the numeric value of that kind also selects the row effect.
                CalcIndirectClear(SpecialItems, itemkind, deskind);
                int resid1 = (int)itemkind;
                PlayEffectInGame(x, y, resid1, 2, 20, Quaternion.identity);
                break;
            case 3:
                //竖条全体
                DestroyItem(x, y, eItemDesKind.Normal, 0.6f);
                // Column blast with the same rules as the row blast: toward higher rows first,
                // then lower ones, stopping after a coin piece in each direction.
                List<PosIntGame> SpecialItems2 = new List<PosIntGame>();
                for (int i = x + 1; i < tableRow; i++)
                {
                    if (!CheckBeDesItem(i, y, SpecialItems2))
                    {
                        GameItem gtestg = GetItemByPos(i, y);
                        if (gtestg != null && gtestg.HaveSpecialProp(eItemproperty.coin))
                        {
                            DestroyItem(i, y, deskind, 0.6f);
                            break;
                        }
                        DestroyItem(i, y,deskind, 0.6f);
                    }
                }
                for (int i = x - 1; i >= 0; i--)
                {
                    if (!CheckBeDesItem(i, y, SpecialItems2))
                    {
                        GameItem gtestg = GetItemByPos(i, y);
                        if (gtestg != null && gtestg.HaveSpecialProp(eItemproperty.coin))
                        {
                            DestroyItem(i, y, deskind, 0.6f);
                            break;
                        }
                        DestroyItem(i, y, deskind, 0.6f);
                    }
                }
                CalcIndirectClear(SpecialItems2, itemkind, deskind);
                int resid2 = (int)itemkind;
                // The row effect is reused, rotated 90 degrees about z.
                PlayEffectInGame(x, y, resid2, 2, 20, Quaternion.Euler(new Vector3(0, 0, 90)));
                break;
            case 4:
                // Diamond blast of radius 2: for each row offset i from -2 to 2, column offsets 0
                // to 2-|i| on both sides, the 13 cells with |i|+|j| <= 2. The centre is cleared
                // with the Normal kind and a 0.8 second freeze. Cells past the edge log a warning
                // in GetItemByPos and are otherwise skipped by DestroyItem.
                List<PosIntGame> SpecialItems3 = new List<PosIntGame>();
                for (int i = -2; i < 3; i++)
                {
                    for (int j = 2 - Mathf.Abs(i); j >= 0; j--)
                    {
                        if (i == 0 && j == 0)
                        {
                            DestroyItem(x, y, eItemDesKind.Normal, 0.8f);
                            continue;
                        }
                        if (!CheckBeDesItem(x + i, y + j, SpecialItems3))
                        {
                            DestroyItem(x + i, y + j, deskind, 0.8f);
                        }
                        if (j != 0 && !CheckBeDesItem(x + i, y - j, SpecialItems3))
                        {
                            DestroyItem(x + i, y - j, deskind, 0.8f);
                        }
                    }
                }
                CalcIndirectClear(SpecialItems3, itemkind, deskind);
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(32, 8);
                break;
            case 5:
                // Colour blast: clears itself, then targets the kind returned by
                // GetFirstKindIntable, the first coloured piece found from row 0, column 0, rather
                // than a kind chosen by the player. Specials, vine-covered and monster pieces of
                // that kind fire their own effect after 0.4 seconds; plain ones fly to the blast
                // cell over one second and are destroyed there. Every cell is frozen for two
                // seconds afterwards.
                DestroyItem(x, y, eItemDesKind.ColorClear, 3f);
                PlayEffectInGame(x, y, 8, 4, 5, Quaternion.identity);

                eItemKind curekind = GetFirstKindIntable();
                for (int i = 0; i < tableRow; i++)
                {
                    for (int j = 0; j < tableCol; j++)
                    {
                        GameItem curi = GetItemByPos(i, j);
                        if (curi != null && curi.mKind == curekind)
                        {
                            if (curi.mItemStatus != eItemStatus.Normal || curi.mGrid.haveSpecial(eSpecailItem.cirrus) || curi.HaveSpecialProp(eItemproperty.monster))
                            {
                                curi.MoveCtl.DoMove(Vector3.zero, m_aGrids[x][y].transform.localPosition, 0.4f, MoveFunction.justDelay, (GameItem gg) =>
                                {
                                    DestroyItem(gg.mGrid.mPosx, gg.mGrid.mPosy, 0, gg.mKind, eItemDesKind.ColorClear);
                                });
                            }
                            else
                            {
                                curi.MoveCtl.DoMove(Vector3.zero, m_aGrids[x][y].transform.localPosition, 1f, MoveFunction.pieAndScale, (GameItem gg) =>
                                    {
                                        DestroyItem(gg.mGrid.mPosx, gg.mGrid.mPosy, eItemDesKind.ColorClear, 2f);
                                    });
                            }
                        }
                    }
                }
                setAllGridFreeze(2f);
                break;
        }
    }

    /// <summary>
    /// Scans rows from 0 upward and columns left to right for the first non-kNone kind; a board
    /// with no coloured piece logs and returns kNone, which the colour blast then matches against
    /// colourless pieces.
    /// </summary>
    public eItemKind GetFirstKindIntable()
    {
        for (int i = 0; i < tableRow; i++)
        {
            for (int j = 0; j < tableCol; j++)
            {
                GameItem curi = GetItemByPos(i, j);
                if(curi!=null && curi.mKind != eItemKind.kNone)
                {
                    return curi.mKind;
                }
            }
        }
        Debug.Log("nonononon");
        return eItemKind.kNone;
    }

    /// <summary>
    /// Calls SetGridFreeze on every cell with the same time, including unusable ones.
    /// </summary>
    public void setAllGridFreeze(float time)
    {
        for (int i = 0; i < tableRow; i++)
        {
            for (int j = 0; j < tableCol; j++)
            {
                m_aGrids[i][j].SetGridFreeze(time);
            }
        }
    }

    /// <summary>
    /// 缩放动画
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="form"></param>
    /// <param name="to"></param>
    /// <param name="duration"></param>
    /// <param name="s"></param>
    /// <param name="m"></param>
    public void SetItemScale(int x, int y, Vector3 form, Vector3 to, float duration, UITweener.Style s, UITweener.Method m)
    {
        // Configures the piece's scale tween, reusing an existing one or adding it. Unlike
        // AddTweenScale it only resets the tween to its start and does not call Play. Empty cells
        // are ignored.
        GameItem gi = GetItemByPos(x, y);
        if (gi == null)
        {
            return;
        }
        TweenScale ts = gi.GetComponent<TweenScale>();
        if (ts == null)
        {
            ts = gi.gameObject.AddComponent<TweenScale>();
        }
        ts.delay = 0;
        ts.method = m;
        ts.style = s;
        ts.duration = duration;
        ts.from = form;
        ts.to = to;
        ts.ResetToBeginning();
    }
    /// <summary>
    /// 停止格子缩放动画
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void ClearTweenScale(int x, int y)
    {
        // from and to are both 1, so replaying the tween settles the piece at normal size; this is
        // how a hint pulse is stopped.
        GameItem gi = GetItemByPos(x, y);
        if (gi == null)
        {
            return;
        }
        TweenScale ts = gi.GetComponent<TweenScale>();
        if (ts == null)
        {
            ts = gi.gameObject.AddComponent<TweenScale>();
        }
        ts.delay = 0;
        ts.method = UITweener.Method.Linear;
        ts.style = UITweener.Style.Once;
        ts.duration = 0.1f;
        ts.from = Vector3.one;
        ts.to = Vector3.one;
        ts.ResetToBeginning();
    }
    /// <summary>
    /// 继续格子缩放动画
    /// </summary>
    /// <param name="gi"></param>
    public void AddTweenScale(int x, int y)
    {
        // Starts the hint pulse: a ping-pong tween between scale 1 and 1.2 every 0.5 seconds. It
        // reads the cell's item without a null check, so the cell must hold a piece.
        GameItem gi = m_aGrids[x][y].mItem;
        TweenScale ts = gi.GetComponent<TweenScale>();
        if (ts == null)
        {
            ts = gi.gameObject.AddComponent<TweenScale>();
        }

        ts.delay = 0;
        ts.method = UITweener.Method.Linear;
        ts.style = UITweener.Style.PingPong;
        ts.duration = 0.5f;
        ts.from = Vector3.one;
        ts.to = Vector3.one * 1.2f;
        ts.ResetToBeginning();
        ts.Play();
    }

    #endregion

    #region
    /// <summary>
    /// 消除规则计算
    /// </summary>
    /// <param name="i">横坐标</param>
    /// <param name="j">纵坐标</param>
    /// <returns>消除的项目</returns>
    public List<Match> CountMatch3ByStatus(int x, int y)
    {
        // Finds the single best line through (x, y). Each of the four counters includes the cell
        // itself, so a horizontal run is ddLeft + ddRight - 1 and a vertical one udUp + udDown -
        // 1. Priority: a run of 5 or more gives ColorClear, both runs of 3 or more give TLClear, a
        // run of 4 a horizontal or vertical status, a run of 3 Normal; at most one Match is
        // returned. An empty cell gives null and no line an empty list.
        List<Match> lm = new List<Match>();

        GameItem curi = GetItemByPos(x, y);
        if (curi == null)
        {
            return null;
        }
        // Example: one equal piece to the left and two to the right give ddLeft = 2 and ddRight =
        // 3, a run of 4, so a HorizontalClear match is built with points y-1, y+1 and y+2 on row
        // x.
        int ddRight = 1;
        for (int dy = y + 1; dy < tableCol; dy++)
            if (CanBeSameItem(x, y, x, dy))
                ++ddRight;
            else
                break;
        int ddLeft = 1;
        for (int dy = y - 1; dy >= 0; --dy)
            if (CanBeSameItem(x, y, x, dy))
                ++ddLeft;
            else
                break;
        int udUp = 1;
        for (int ux = x + 1; ux < tableRow; ++ux)
            if (CanBeSameItem(x, y, ux, y))
                ++udUp;
            else
                break;
        int udDown = 1;
        for (int ux = x - 1; ux >= 0; --ux)
            if (CanBeSameItem(x, y, ux, y))
                ++udDown;
            else
                break;
        bool HV = false;
        if (ddLeft + ddRight - 1 > 2)
        {
            HV = true;
        }

        bool TL = false;
        if (udUp + udDown - 1 > 2)
        {
            TL = true;
        }
        //5连（同色块）
        if (ddLeft + ddRight - 1 > 4)
        {
            // For a five-run, a vertical run of 3 or more through the same cell is added too, so
            // an L or T shape with five in one arm still yields a single ColorClear match.
            Match m = new Match(x, y, curi.mKind, eItemStatus.ColorClear);
            for (int i = y - (ddLeft - 1); i < y + ddRight; i++)
            {
                // The checked cell itself is skipped when adding points, here and in the loops
                // below.
                if (i != y)
                {
                    m.AddApoint(x, i);
                }
            }
            if (TL)
            {
                for (int i = x - (udDown - 1); i < x + udUp; i++)
                {
                    if (i != x)
                    {
                        m.AddApoint(i, y);
                    }
                }
            }
            lm.Add(m);
        }
        else if (udUp + udDown - 1 > 4)
        {
            Match m = new Match(x, y, curi.mKind, eItemStatus.ColorClear);
            for (int i = x - (udDown - 1); i < x + udUp; i++)
            {
                if (i != x)
                {
                    m.AddApoint(i, y);
                }
            }
            if (HV)
            {
                for (int i = y - (ddLeft - 1); i < y + ddRight; i++)
                {
                    if (i != y)
                    {
                        m.AddApoint(x, i);
                    }
                }
            }
            lm.Add(m);
        }
        //TL
        else if (HV && TL)
        {
            Match m = new Match(x, y, curi.mKind, eItemStatus.TLClear);
            for (int i = y - (ddLeft - 1); i < y + ddRight; i++)
            {
                if (i != y)
                {
                    m.AddApoint(x, i);
                }
            }
            for (int i = x - (udDown - 1); i < x + udUp; i++)
            {
                if (i != x)
                {
                    m.AddApoint(i, y);
                }
            }
            lm.Add(m);
        }
        //H
        else if (ddLeft + ddRight - 1 > 3)
        {
            Match m = new Match(x, y, curi.mKind, eItemStatus.HorizontalClear);
            for (int i = y - (ddLeft - 1); i < y + ddRight; i++)
            {
                if (i != y)
                {
                    m.AddApoint(x, i);
                }
            }
            lm.Add(m);
        }
        //V
        else if (udUp + udDown - 1 > 3)
        {
            Match m = new Match(x, y, curi.mKind, eItemStatus.VerticalClear);
            for (int i = x - (udDown - 1); i < x + udUp; i++)
            {
                if (i != x)
                {
                    m.AddApoint(i, y);
                }
            }
            lm.Add(m);
        }
        else if (HV)
        {
            Match m = new Match(x, y, curi.mKind, eItemStatus.Normal);
            for (int i = y - (ddLeft - 1); i < y + ddRight; i++)
            {
                if (i != y)
                {
                    m.AddApoint(x, i);
                }
            }
            lm.Add(m);
        }
        else if (TL)
        {
            Match m = new Match(x, y, curi.mKind, eItemStatus.Normal);
            for (int i = x - (udDown - 1); i < x + udUp; i++)
            {
                if (i != x)
                {
                    m.AddApoint(i, y);
                }
            }
            lm.Add(m);
        }
        return lm;
    }
	/// <summary>
	/// 判断两个不同位置的棋子是否可能消除
	/// </summary>
	/// <param name="selfx"></param>
	/// <param name="selfy"></param>
	/// <param name="targetx"></param>
	/// <param name="targety"></param>
	public bool CanBeSameItem(int selfx, int selfy, int targetx, int targety)
	{
		//毫无棋子 无法消除
		if (!HaveItemInGrid(targetx, targety))
		{
			return false;
		}

		// Whether the piece at (targetx, targety) counts as the same as the one at (selfx, selfy).
		// The target must hold a piece and be ready or normal, so pieces still falling or frozen
		// break a run. A self piece of kind kNone, such as gold, a coin or a preset colour clear
		// piece, never matches. The self piece is assumed to exist; both callers check it first.
		GameItem targeti = GetItemByPos(targetx, targety);
		GameItem selfi = GetItemByPos(selfx, selfy);
		GameGrid gg = m_aGrids[targetx][targety];

		//是否可消除判定
		if (gg.mGridStatus != eGameGridStatus.ready && gg.mGridStatus != eGameGridStatus.normal)
		{
			return false;
		}
		//掉落点 无法消除
		if (selfi.mKind == eItemKind.kNone)
		{
			return false;
		}
		//种类相同 可以消除
		if (selfi.mKind == targeti.mKind)
		{
			return true;
		}
		//种类不同 无法消除
		else
		{
			return false;
		}
	}
    /// <summary>
    /// 横向消除计算
    /// </summary>
    /// <param name="i">横坐标</param>
    /// <param name="j">纵坐标</param>
    /// <returns>拥有消除项目的链表</returns>
    public List<Match> CountMatch3ByStatus()
    {
        // Whole-board scan used by the shuffle. Rows are scanned left to right, then columns from
        // row 0 upward, counting consecutive equal pieces. A Match is added at every length from 3
        // upward, so a row A A A A B yields two entries from column 0, one of length 3 and one of
        // length 4. An empty cell or a cell not ready or normal restarts the count.
        List<Match> lm = new List<Match>();
        //进入循环检测
        //纵向探测
        for (int j = 0; j < tableRow; j++)
        {
            //横向计数器
            int ii = 1;
            for (int i = 1; i < tableCol; i++)
            {
                if (!HaveItemInGrid(j, i) || !HaveItemInGrid(j, i - 1))
                {
                    ii = 1;
                }
                else if (m_aGrids[j][i].mGridStatus != eGameGridStatus.ready && m_aGrids[j][i].mGridStatus != eGameGridStatus.normal)
                {
                    ii = 1;
                    continue;
                }
                else if (m_aGrids[j][i - 1].mGridStatus != eGameGridStatus.ready && m_aGrids[j][i - 1].mGridStatus != eGameGridStatus.normal)
                {
                    ii = 1;
                    continue;
                }
                else if (CanBeSameItem(j, i, j, i - 1))
                {
                    ii++;
                    if (ii >= 3)
                    {
                        lm.Add(new Match(j, i - ii + 1, 0, ii, GetItemByPos(j,i).mKind));
                    }
                }
                else
                {
                    ii = 1;
                }
            } 
        }
        //横向探测
        for (int i = 0; i < tableCol; i++)
        {
            int jj = 1;
            for (int j = 1; j < tableRow; j++)
            {
                if (!HaveItemInGrid(j, i) || !HaveItemInGrid(j - 1, i))
                {
                    jj = 1;
                }
                else if (m_aGrids[j][i].mGridStatus != eGameGridStatus.ready && m_aGrids[j][i].mGridStatus != eGameGridStatus.normal)
                {
                    jj = 1;
                    continue;
                }
                else if (m_aGrids[j - 1][i].mGridStatus != eGameGridStatus.ready && m_aGrids[j - 1][i].mGridStatus != eGameGridStatus.normal)
                {
                    jj = 1;
                    continue;
                }
                else if (CanBeSameItem(j, i, j - 1, i))
                {
                    jj++;
                    if (jj >= 3)
                    {
                        lm.Add(new Match(j - jj + 1, i, jj, 0, GetItemByPos(j, i).mKind));
                    }
                }
                else
                {
                    jj = 1;
                }
            }
        }
        return lm;
    }
    #endregion    

    #region
    /// <summary>
    /// 判断x,y是否在棋盘内
    /// </summary>
    /// <param name="i"></param>
    /// <param name="j"></param>
    /// <returns></returns>
    public bool IndexOutofBound(int i, int j)
    {
        // True for coordinates outside the current board; rows are checked against tableRow and
        // columns against tableCol.
        if (i < 0 || j < 0 || i > tableRow - 1 || j > tableCol - 1)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// grid是否可能被fill
    /// </summary>
    /// <param name="i"></param>
    /// <param name="j"></param>
    /// <returns></returns>
    bool GridCanBeFillIgnoreStatus(int i, int j)
    {
        // True when the cell already has a piece or can produce one through a create point,
        // ignoring its status; ItemCanBiasFall uses it to see whether a cell above will supply the
        // side column itself.
        GameGrid gg = m_aGrids[i][j];
        if (GetItemByPos(i, j) != null)
        {
            return true;
        }
        if (gg.haveSpecial(eSpecailItem.createpoint))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 判断当前格子是否可能fill
    /// </summary>
    /// <param name="i"></param>
    /// <param name="j"></param>
    /// <returns></returns>
    bool GridCanBeFalled(int i, int j)
    {
        // Whether a falling piece may enter (i, j) now: the cell must be on the board, usable,
        // free of obstacles and create points, not waiting or frozen, and empty.
        if (IndexOutofBound(i, j))
        {
            return false;
        }
        GameGrid cg = m_aGrids[i][j];

        if (cg.mGridKind == eGameGridKind.nouse || cg.HaveObstancle() || cg.m_dSpecialItems.ContainsKey(eSpecailItem.createpoint))
        {
            return false;
        }
        //方块稳定工作中
        if (cg.mGridStatus == eGameGridStatus.waiting || cg.mGridStatus == eGameGridStatus.freeze)
        {
            return false;
        }
        if (GetItemByPos(i, j) == null)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// grid 是否拥有掉落能力
    /// </summary>
    /// <param name="i"></param>
    /// <param name="j"></param>
    /// <returns></returns>
    bool GridCanFallIgnoreStatus(int i, int j)
    {
        // Whether the cell's layout alone lets a piece leave downward. Row 0 lets pieces leave
        // only through a teleport entrance. On other rows an entrance returns false, and a
        // rope_down on this cell or a rope_top on the cell below (row i-1) blocks the drop.
        if (IndexOutofBound(i, j))
        {
            return false;
        }
        GameGrid gg = m_aGrids[i][j];
        //障碍物或者 不可用格子是掉落不可能的
        if (gg.HaveObstancle() || gg.mGridKind == eGameGridKind.nouse)
        {
            return false;
        }

        //第一行
        if (i == 0)
        {
            if (!gg.haveSpecial(eSpecailItem.teldoor_in))
            {
                return false;
            }
            return true;
        }
        //其他情况
        else
        {
            //门入口
            if (gg.haveSpecial(eSpecailItem.teldoor_in))
            {
                return false;
            }
            //当前带有向下绳子的绳头 或者上一格带有绳尾 则无法掉落
            if (gg.haveSpecial(eSpecailItem.rope_down) || m_aGrids[i - 1][j].haveSpecial(eSpecailItem.rope_top))
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// grid拥有正常的掉落能力
    /// </summary>
    /// <param name="i"></param>
    /// <param name="j"></param>
    /// <returns></returns>
    bool GridCanFall(int i, int j)
    {
        // Status-aware version used while pieces move. A waiting or frozen cell cannot release its
        // piece. Unlike the layout-only check, an entrance above row 0 returns true even without a
        // piece, and FalMethod and BeFillMethod check for the piece themselves. Other cells above
        // row 0 must hold a piece and have no rope between them and the cell below.
        if (IndexOutofBound(i, j))
        {
            return false;
        }
        GameGrid gg = m_aGrids[i][j];
        //方块稳定工作中
        if (gg.mGridStatus == eGameGridStatus.waiting || gg.mGridStatus == eGameGridStatus.freeze)
        {
            return false;
        }
        //障碍物或者 不可用格子是掉落不可能的
        if (gg.mGridKind == eGameGridKind.nouse)
        {
            return false;
        }
        else if (gg.HaveObstancle())
        {
            return false;
        }
        //第一行
        if (i == 0)
        {
            if (!gg.haveSpecial(eSpecailItem.teldoor_in))
            {
                return false;
            }
            return true;
        }
        //其他情况
        else
        {
            //门入口
            if (gg.haveSpecial(eSpecailItem.teldoor_in))
            {
                return true;
            }
            if (GetItemByPos(i, j) != null)
            {
                //当前带有向下绳子的绳头 或者上一格带有绳尾 则无法掉落
                if (gg.haveSpecial(eSpecailItem.rope_down) || m_aGrids[i - 1][j].haveSpecial(eSpecailItem.rope_top))
                {
                    return false;
                }
                return true;
            }

            return false;
        }
    }
    /// <summary>
    /// 判断可否被消除
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    bool ItemCanBeClear(int x, int y)
    {
        // CountMatch3ByStatus returns null for an empty cell, so this is only called for occupied
        // cells, as SwapData does right after exchanging two pieces.
        return CountMatch3ByStatus(x, y).Count > 0;
    }
    /// <summary>
    /// 返回可消除项目以及详情
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    List<Match> ItemCanBeClearReturnDetial(int x, int y)
    {
        return CountMatch3ByStatus(x, y);
    }
    /// <summary>
    /// 判断是否可以交换
    /// </summary>
    /// <param name="i">origin_x</param>
    /// <param name="j">origin_y</param>
    /// <param name="toi">dest_x</param>
    /// <param name="toj">dest_y</param>
    /// <returns></returns>
	int CanBeSwap(int i, int j, int toi, int toj)
	{
		// Classifies a swap: -1 when impossible (off the board, an empty cell, or a vine or
		// monster on either side), -2 when a rope lies between the two cells, 1 when allowed. The
		// Swap prop returns 1 before the rope checks, so it passes ropes. Adjacency is left to the
		// callers.
		if (IndexOutofBound(i, j) || IndexOutofBound(toi, toj))
		{
			return -1;
		}
		GameItem gi = GetItemByPos(i, j);
		GameItem givalue = GetItemByPos(toi, toj);
		if (gi == null || givalue == null)
		{
			return -1;
		}
        //无法交换
        if (m_aGrids[i][j].haveSpecial(eSpecailItem.cirrus) || m_aGrids[toi][toj].haveSpecial(eSpecailItem.cirrus))
        {
            return -1;
        }
        if (gi.HaveSpecialProp(eItemproperty.monster) || givalue.HaveSpecialProp(eItemproperty.monster))
        {
            return -1;
        }
		if (mCurGamePropStatus == eMainGamePropStatus.Swap)
		{
			return 1;
		}
		int rowOffset = toi - i;
		int colOffset = toj - j;
		// For a vertical swap toward a higher row, rope_top on the source or rope_down on the
		// target blocks it; toward a lower row the two are reversed. Horizontal swaps check
		// rope_right and rope_left the same way.
		if (colOffset == 0)
		{
			if (rowOffset > 0)
			{
				if (m_aGrids[i][j].haveSpecial(eSpecailItem.rope_top) || m_aGrids[toi][toj].haveSpecial(eSpecailItem.rope_down))
				{
					return -2;
				}
			}
			else
			{
				if (m_aGrids[i][j].haveSpecial(eSpecailItem.rope_down) || m_aGrids[toi][toj].haveSpecial(eSpecailItem.rope_top))
				{
					return -2;
				}
			}
		}
		else if (rowOffset == 0)
		{
			if (colOffset > 0)
			{
				if (m_aGrids[i][j].haveSpecial(eSpecailItem.rope_right) || m_aGrids[toi][toj].haveSpecial(eSpecailItem.rope_left))
				{
					return -2;
				}
			}
			else if (colOffset < 0)
			{
				if (m_aGrids[i][j].haveSpecial(eSpecailItem.rope_left) || m_aGrids[toi][toj].haveSpecial(eSpecailItem.rope_right))
				{
					return -2;
				}
			}
		}
		return 1;
	}
	/// <summary>
	/// 五连处理方法
	/// </summary>
	void DoCCClear()
	{
		// Colour-on-colour pull: every piece moves to the CCclearpos cell over one second and is
		// destroyed on arrival with a two-second freeze; that cell is frozen for one second.
		GameGrid gg2 = m_aGrids [CCclearpos.mX] [CCclearpos.mY];
		for (int i = 0; i < tableRow; i++)
		{
			for (int j = 0; j < tableCol; j++)
			{
				GameItem gi = GetItemByPos(i, j);
				if (gi != null)
				{
					gi.MoveCtl.DoMove(Vector3.zero, gg2.transform.localPosition, 1f, MoveFunction.fixSpeed, (GameItem gg) =>
                    {
						DestroyItem (gg.mGrid.mPosx, gg.mGrid.mPosy, eItemDesKind.ColorClear,2);                      
					});
				}
			}
		}
		m_aGrids [CCclearpos.mX] [CCclearpos.mY].SetGridFreeze (1f);
	}
	/// <summary>
	/// 进行特殊图块间接消除特效
	/// </summary>
	void SpecialSwapIndirictDes(GameItem gg)
	{
		// Gives each on-board orthogonal neighbour of the piece an indirect hit with value 0 and
		// the ColorClear kind.
		List<PosIntGame> lp = new List<PosIntGame> ();
		AddPointIfDontHave (lp, gg.mGrid.mPosx + 1, gg.mGrid.mPosy);
		AddPointIfDontHave (lp, gg.mGrid.mPosx + -1, gg.mGrid.mPosy);
		AddPointIfDontHave (lp, gg.mGrid.mPosx, gg.mGrid.mPosy + 1);
		AddPointIfDontHave (lp, gg.mGrid.mPosx, gg.mGrid.mPosy -1);

		if (lp.Count > 0)
		{
			foreach (PosIntGame p in lp)
			{
				OnGridIndirictDes(p.mX,p.mY,0,eItemDesKind.ColorClear);
			}
		}
	}
    /// <summary>
    /// 特殊KIND交换
    /// </summary>
    /// <param name="fromi"></param>
    /// <param name="fromj"></param>
    /// <param name="toi"></param>
    /// <param name="toj"></param>
    /// <returns></returns>
    bool IsSpecialSwap(int fromi, int fromj, int toi, int toj)
    {
        // Resolves swaps involving special pieces. When it returns true it has already started the
        // swap animation with the combination in its callback, plus score and sound, and SwapTo
        // skips the normal swap. It returns false when both pieces are Normal, when a colour clear
        // meets a colourless piece, and for pairs not listed, such as a line or cross piece with a
        // Normal one.
        GameItem giFrom = GetItemByPos(fromi, fromj);
        GameItem giTo = GetItemByPos(toi, toj);

        GameGrid fromgrid = m_aGrids[fromi][fromj];
        GameGrid togrid = m_aGrids[toi][toj];
        //如果没有需要判断的棋子
        if (giFrom.mItemStatus == eItemStatus.Normal && giTo.mItemStatus == eItemStatus.Normal)
        {
            return false;
        }
        //都是五连
        if (giFrom.mItemStatus == eItemStatus.ColorClear && giTo.mItemStatus == eItemStatus.ColorClear)
        {
            // Colour plus colour clears the whole board: both colour pieces are destroyed, every
            // cell freezes for two seconds, specials and vine or monster pieces fire their own
            // effect after 0.4 seconds, and plain pieces fly to the first cell and are destroyed.
            // m_bIgnoreCirrus is set before each destroy so vine-covered pieces are removed too.
            CCclearpos = new PosIntGame(fromi, fromj);
            // SwapToNoThink commits the swap first, so inside the callback the coordinates refer
            // to the swapped layout.
            SwapToNoThink(fromi, fromj, toi, toj, (GameItem ggg) =>
            {
                Debug.Log("color color!");
                DestroyItem(fromi, fromj, eItemDesKind.ColorClear, 3f);
                DestroyItem(toi, toj, eItemDesKind.ColorClear, 3f);
                PlayEffectInGame(fromi, fromj, 8, 4, 5, Quaternion.identity);
                setAllGridFreeze(2f);
                for (int i = 0; i < tableRow; i++)
                {
                    for (int j = 0; j < tableCol; j++)
                    {
                        GameItem gi = GetItemByPos(i, j);
                        GameGrid gg2 = m_aGrids[i][j];
                        if (gi != null)
                        {
                            if (gi.mItemStatus != eItemStatus.Normal || gg2.haveSpecial(eSpecailItem.cirrus) || gg2.mItem.HaveSpecialProp(eItemproperty.monster))
                            {
                                gi.MoveCtl.DoMove(Vector3.zero, gi.transform.localPosition, 0.4f, MoveFunction.justDelay, (GameItem gg) =>
                                {
                                    m_bIgnoreCirrus = true;
                                    DestroyItem(gg.mGrid.mPosx, gg.mGrid.mPosy, 0, gg.mKind, eItemDesKind.ColorClear);
                                });
                            }
                            else
                            {
                                gi.MoveCtl.DoMove(Vector3.zero, fromgrid.transform.localPosition, 1.5f, MoveFunction.pieAndScale, (GameItem gg) =>
                                    {
                                        m_bIgnoreCirrus = true;
                                        DestroyItem(gg.mGrid.mPosx, gg.mGrid.mPosy, eItemDesKind.ColorClear, 1f);
                                    }); 
                            }
                        }
                    }
                }
            });
            ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(46, 8);
            // The score popup uses giFrom's world position at swap time, before the animation
            // starts.
            MainGameManager.instance.AddScore(giFrom.transform.position, 5000, 1, string.Empty);
            return true;
        }
        //五连消除规则
        else if (giFrom.mItemStatus == eItemStatus.ColorClear || giTo.mItemStatus == eItemStatus.ColorClear)
        {
            // colorone is the colour clear piece and otherone its partner, whichever side each
            // came from; their mGrid is read after the swap, so positions follow the pieces.
            GameItem colorone=null;
            GameItem otherone=null;

            if (giFrom.mItemStatus == eItemStatus.ColorClear)
            {
                colorone = giFrom;
                otherone = giTo;
            }
            else
            {
                otherone = giFrom;
                colorone = giTo;
            }

            //和横竖进行交换
            if (otherone.mItemStatus == eItemStatus.HorizontalClear || otherone.mItemStatus == eItemStatus.VerticalClear)
            {
                // Colour plus line: every piece of the partner's colour gets a travelling light
                // from the first cell; on arrival a Normal one becomes a random line piece, and
                // half a second later each fires with m_bIgnoreCirrus set.
                SwapToNoThink(fromi, fromj, toi, toj, (GameItem gg) =>
                {
                    Debug.Log("color HV");
                    DestroyItem(colorone.mGrid.mPosx, colorone.mGrid.mPosy, eItemDesKind.ColorClear, 3f);
                    for (int i = 0; i < tableRow; i++)
                    {
                        for (int j = 0; j < tableCol; j++)
                        {
                            GameItem gi = GetItemByPos(i, j);
                            if (gi != null && gi.mKind == otherone.mKind)
                            {
                                Vector3 fxposition = m_aGrids[fromi][fromj].transform.position + Vector3.back * 100;
                                GameObject eff = (GameObject)GameObject.Instantiate(canYin,fxposition, Quaternion.identity);
                                TweenPosition tp = TweenPosition.Begin(eff, 0.5f, gi.transform.position);
								// gi is declared inside the loop body, so each closure captures
								// its own piece rather than the last one found.
								EventDelegate.Add(tp.onFinished, new EventDelegate.Callback(()=>{
									canYin.transform.position -= Vector3.back*-300;
									GameObject.DestroyImmediate(eff);
									if(gi.mItemStatus == eItemStatus.Normal)
									{
										gi.SetStatus(UnityEngine.Random.Range(0,100) > 50 ? eItemStatus.HorizontalClear : eItemStatus.VerticalClear);
									}
									if (gi != null)
									{
										gi.MoveCtl.DoMove(Vector3.zero, Vector3.zero, 0.5f, MoveFunction.justDelay, (GameItem g) =>
										{
											m_bIgnoreCirrus = true;
											DestroyItem(g.mGrid.mPosx, g.mGrid.mPosy, 0, g.mKind, eItemDesKind.HorizontalClear);
										});
									}
								}),true);
                                	
                            }
                        }
                    }
                });
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(44, 8);
                MainGameManager.instance.AddScore(giFrom.transform.position, 2200, 1, string.Empty);
                return true;
            }
            //和TL交换
            else if (otherone.mItemStatus == eItemStatus.TLClear)
            {
                // Colour plus cross: the same light-and-fire sequence, but Normal pieces take the
                // partner's own status, which is TLClear.
                SwapToNoThink(fromi, fromj, toi, toj, (GameItem gg) =>
                {
                    Debug.Log("color TL");
                    DestroyItem(colorone.mGrid.mPosx, colorone.mGrid.mPosy, eItemDesKind.ColorClear, 3f);
                    for (int i = 0; i < tableRow; i++)
                    {
                        for (int j = 0; j < tableCol; j++)
                        {
                            GameItem gi = GetItemByPos(i, j);
                            if (gi != null && gi.mKind == otherone.mKind)
                            {
								Vector3 fxposition = m_aGrids[fromi][fromj].transform.position + Vector3.back * 100;
								GameObject eff = (GameObject)GameObject.Instantiate(canYin,fxposition, Quaternion.identity);
								TweenPosition tp = TweenPosition.Begin(eff, 0.5f, gi.transform.position);
								EventDelegate.Add(tp.onFinished, new EventDelegate.Callback(()=>{
									canYin.transform.position -= Vector3.back*-300;
									GameObject.DestroyImmediate(eff);
									if(gi.mItemStatus == eItemStatus.Normal)
									{
										gi.SetStatus(otherone.mItemStatus);
									}
									gi.MoveCtl.DoMove(Vector3.zero, Vector3.zero, 0.5f, MoveFunction.justDelay, (GameItem g) =>
									{
										m_bIgnoreCirrus = true;
										DestroyItem(g.mGrid.mPosx, g.mGrid.mPosy, 0, g.mKind ,eItemDesKind.TLClear);
									});
								}),true);
                            }
                        }
                    }
                });
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(45, 8);
                MainGameManager.instance.AddScore(giFrom.transform.position, 2500, 1, string.Empty);
                return true;
            }
            //和普通棋子交换
            else
            {
                // Colour plus a Normal piece clears every piece of that colour; a partner of kind
                // kNone, such as gold or a coin piece, skips this branch and the method returns
                // false.
                if (otherone.mKind != eItemKind.kNone)
                {
                    SwapToNoThink(fromi, fromj, toi, toj, (GameItem g) =>
                    {
                        setAllGridFreeze(2f);
                        Debug.Log("color normal");
                        DestroyItem(colorone.mGrid.mPosx, colorone.mGrid.mPosy, eItemDesKind.ColorClear, 3f);

                        PlayEffectInGame(colorone.mGrid.mPosx, colorone.mGrid.mPosy, 8, 4, 5, Quaternion.identity);
                        for (int i = 0; i < tableRow; i++)
                        {
                            for (int j = 0; j < tableCol; j++)
                            {
                                GameItem gi = GetItemByPos(i, j);
                                if (gi != null && gi.mKind == otherone.mKind)
                                {
                                    if (gi.mItemStatus != eItemStatus.Normal || gi.mGrid.haveSpecial(eSpecailItem.cirrus) || gi.HaveSpecialProp(eItemproperty.monster))
                                    {
                                        gi.MoveCtl.DoMove(Vector3.zero, gi.transform.localPosition, 0.4f, MoveFunction.justDelay, (GameItem gg) =>
                                        {
                                            DestroyItem(gg.mGrid.mPosx, gg.mGrid.mPosy, 0, gg.mKind, eItemDesKind.ColorClear);
                                        });
                                    }
                                    else
                                    {
                                        gi.MoveCtl.DoMove(Vector3.zero, colorone.transform.localPosition, 0.8f, MoveFunction.pieAndScale, (GameItem gg) =>
                                       {
                                           DestroyItem(gg.mGrid.mPosx, gg.mGrid.mPosy, eItemDesKind.ColorClear, 2f);
                                       }); 
                                    }
                                }
                            }
                        }
                    });
					ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(25, 8);
                    return true;
                }
            }
        }
		//TL TL相交
		else if (giFrom.mItemStatus == eItemStatus.TLClear && giTo.mItemStatus == eItemStatus.TLClear)
        {
            // Two crosses: both are reset to Normal first, so their own blasts treat them as plain
            // pieces instead of collecting them as chain specials, then each fires a diamond from
            // its new cell.
            SwapToNoThink(fromi, fromj, toi, toj, (GameItem gameg) =>
            {
                Debug.Log("TL and TL");
                giTo.SetStatus(eItemStatus.Normal);
                giFrom.SetStatus(eItemStatus.Normal);
                DestroyItem(fromi, fromj, 4, giFrom.mKind, eItemDesKind.SpecialTLTL);
                DestroyItem(toi, toj, 4, giTo.mKind, eItemDesKind.SpecialTLTL);
            });
            MainGameManager.instance.AddScore(giFrom.transform.position, 1800, 1, string.Empty);
            return true;

        }
        //TL and H
        else if (giFrom.mItemStatus == eItemStatus.TLClear)
        {
			// Cross plus horizontal line: four horizontal blasts on the first cell's row, the row
			// above it and the two rows below, all centred on its column. Rows off the board are
			// ignored by DestroyItem. The mirrored branches below use the same pattern around the
			// second cell when the cross came from there.
			if (giTo.mItemStatus == eItemStatus.HorizontalClear)
            {
                SwapToNoThink(fromi, fromj, toi, toj, (GameItem g) =>
                {
                    Debug.Log("TL and H");
                    giTo.SetStatus(eItemStatus.Normal);
                    giFrom.SetStatus(eItemStatus.Normal);
                    DestroyItem(fromi + 1, fromj, 2, giFrom.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(fromi, fromj, 2, giFrom.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(fromi - 1, fromj, 2, giFrom.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(fromi - 2, fromj, 2, giFrom.mKind, eItemDesKind.SpecialTLHV);
                });
                MainGameManager.instance.AddScore(giFrom.transform.position, 1200, 1, string.Empty);
                return true;
            }
            //TL and V
            else if (giTo.mItemStatus == eItemStatus.VerticalClear)
            {
                // Cross plus vertical line: four vertical blasts on the first cell's column, one
                // column to its left and two to its right.
                SwapToNoThink(fromi, fromj, toi, toj, (GameItem g) =>
                {
                    Debug.Log("TL and V");
                    giTo.SetStatus(eItemStatus.Normal);
                    giFrom.SetStatus(eItemStatus.Normal);
                    DestroyItem(fromi, fromj - 1, 3, giFrom.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(fromi, fromj, 3, giFrom.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(fromi, fromj + 1, 3, giFrom.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(fromi, fromj + 2, 3, giFrom.mKind, eItemDesKind.SpecialTLHV);
                });
                MainGameManager.instance.AddScore(giFrom.transform.position, 1200, 1, string.Empty);
                return true;
            }
        }
        //TL and H
        else if (giTo.mItemStatus == eItemStatus.TLClear)
        {
			if (giFrom.mItemStatus == eItemStatus.HorizontalClear)
            {
                SwapToNoThink(fromi, fromj, toi, toj, (GameItem g) =>
                {
                    Debug.Log("TL and H");
                    giTo.SetStatus(eItemStatus.Normal);
                    giFrom.SetStatus(eItemStatus.Normal);
                    DestroyItem(toi + 1, toj, 2, giTo.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(toi, toj, 2, giTo.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(toi - 1, toj, 2, giTo.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(toi - 2, toj, 2, giTo.mKind, eItemDesKind.SpecialTLHV);
                });
                MainGameManager.instance.AddScore(giFrom.transform.position, 1200, 1, string.Empty);
                return true;
            }
            //TL and V
            else if (giFrom.mItemStatus == eItemStatus.VerticalClear)
            {
                SwapToNoThink(fromi, fromj, toi, toj, (GameItem g) =>
                {
                    Debug.Log("TL and V");
                    giTo.SetStatus(eItemStatus.Normal);
                    giFrom.SetStatus(eItemStatus.Normal);
                    DestroyItem(toi, toj - 1, 3, giTo.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(toi, toj, 3, giTo.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(toi, toj + 1, 3, giTo.mKind, eItemDesKind.SpecialTLHV);
                    DestroyItem(toi, toj + 2, 3, giTo.mKind, eItemDesKind.SpecialTLHV);
                });
                MainGameManager.instance.AddScore(giFrom.transform.position, 1200, 1, string.Empty);
                return true;
            }
        }
        //H and V or HorV and HorV
        else if (giTo.mItemStatus == eItemStatus.HorizontalClear || giTo.mItemStatus == eItemStatus.VerticalClear)
        {
			// Two line pieces: each fires its own direction from the cell it moved into, because
			// after the swap giTo sits at (fromi, fromj) and giFrom at (toi, toj). The directions
			// are read before the statuses are reset to Normal.
			if (giFrom.mItemStatus == eItemStatus.HorizontalClear || giFrom.mItemStatus == eItemStatus.VerticalClear)
            {
                SwapToNoThink(fromi, fromj, toi, toj, (GameItem g) =>
                {
                    Debug.Log("HV and HV");
					int hv1 = giTo.mItemStatus == eItemStatus.HorizontalClear ? 2 : 3;
					int hv2 = giFrom.mItemStatus == eItemStatus.HorizontalClear ? 2 : 3;
                    giTo.SetStatus(eItemStatus.Normal);
                    giFrom.SetStatus(eItemStatus.Normal);
					DestroyItem(fromi, fromj, hv1, giTo.mKind, eItemDesKind.SpecialHVHV);
					DestroyItem(toi, toj, hv2, giFrom.mKind, eItemDesKind.SpecialHVHV);
                });
				MainGameManager.instance.AddScore(giFrom.transform.position, 600, 1, string.Empty);
                return true;
            }
        }
        return false;
    }
	/// <summary>
	/// 奖励横竖棋子用的方法 已被淘汰
	/// </summary>
	/// <param name="gi"></param>
	void ColorSwapSpecial(GameItem gi)
	{
		// Turns a Normal piece into a random line piece and fires it after half a second with the
		// vine override set; an already special piece fires with its current status.
		if(gi.mItemStatus == eItemStatus.Normal)
		{
			Debug.Log("wie  zhi aaaaa "+ gi.transform.localPosition);
			gi.SetStatus(UnityEngine.Random.Range(0,100) > 50 ? eItemStatus.HorizontalClear : eItemStatus.VerticalClear);
		}
		gi.MoveCtl.DoMove(Vector3.zero, Vector3.zero, 0.5f, MoveFunction.justDelay, (GameItem g) =>
        {
			m_bIgnoreCirrus = true;
            DestroyItem(g.mGrid.mPosx, g.mGrid.mPosy, 0, g.mKind, eItemDesKind.HorizontalClear);
        });
	}
    /// <summary>
    /// 交换后判断是否可以消除
    /// </summary>
    /// <param name="fromi"></param>
    /// <param name="fromj"></param>
    /// <param name="toi"></param>
    /// <param name="toj"></param>
    /// <returns></returns>
	bool SwapData(int fromi, int fromj, int toi, int toj)
    {
      
        // Exchanges the items of two cells in data and repoints each item's mGrid, with no
        // animation. Calling it twice restores the board, which the probe code uses to test a swap
        // and undo it. Returns true if either cell now has a line, or if the Swap prop is active.
        // Both cells must hold a piece, since the items' mGrid fields are written without checks.
        GameGrid gg1 = m_aGrids[fromi][fromj];
        GameGrid gg2 = m_aGrids[toi][toj];

        GameItem tempi = gg1.mItem;
		gg1.mItem = gg2.mItem;
		gg2.mItem = tempi;
		gg1.mItem.mGrid = gg1;
		gg2.mItem.mGrid = gg2;

        // These stores write back the same GameGrid objects; only the item fields above change the
        // board.
        m_aGrids[fromi][fromj] = gg1;
        m_aGrids[toi][toj] = gg2;

		if (ItemCanBeClear(fromi, fromj) || ItemCanBeClear(toi, toj)|| mCurGamePropStatus == eMainGamePropStatus.Swap)
		{
			return true;
		}
		else
		{
			return false;
		}

    }
    /// <summary>
    /// 交换位置判断会消除什么
    /// </summary>
    /// <param name="i"></param>
    /// <param name="j"></param>
    /// <param name="toi"></param>
    /// <param name="toj"></param>
    /// <returns></returns>
    List<PosIntGame> SwapDataAndGetClearList(int fromi, int fromj, int toi, int toj)
    {
        // Probe swap: exchanges the pieces in data, leaves them exchanged and returns the points
        // of the first cell's lines, else the second cell's, else an empty list. The caller must
        // call SwapData again to undo it.
        List<PosIntGame> finallylist = new List<PosIntGame>();

        GameGrid gg1 = m_aGrids[fromi][fromj];
        GameGrid gg2 = m_aGrids[toi][toj];

        GameItem tempi = gg1.mItem;
        gg1.mItem = gg2.mItem;
        gg2.mItem = tempi;
        gg1.mItem.mGrid = gg1;
        gg2.mItem.mGrid = gg2;

        List<Match> cachelist = ItemCanBeClearReturnDetial(fromi, fromj);
        if (cachelist.Count > 0)
        {
            foreach (Match m in cachelist)
            {
                finallylist.AddRange(m.mlpoints);
            }
            return finallylist;
        }
        cachelist = ItemCanBeClearReturnDetial(toi, toj);
        if (cachelist.Count > 0)
        {
            foreach (Match m in cachelist)
            {
                finallylist.AddRange(m.mlpoints);
            }
            return finallylist;
        }
        return finallylist;
    }
    /// <summary>
    /// 无条件交换
    /// </summary>
    /// <param name="fromi"></param>
    /// <param name="fromj"></param>
    /// <param name="toi"></param>
    /// <param name="toj"></param>
    /// <param name="mok"></param>
    void SwapToNoThink(int fromi, int fromj, int toi, int toj, ItemMoveCtl.MoveOk mok)
    {
        // Swaps without checking for a line and animates both pieces to their new cells over one
        // second; only the second piece's move carries the callback. Both cells go to waiting with
        // arrival cleared, so MainGridLogic leaves them alone until mItemArrive is set again.
        GameGrid fromgrid = m_aGrids[fromi][fromj];
        GameGrid togrid = m_aGrids[toi][toj];

        SwapData(fromi, fromj, toi, toj);

        togrid.SetGridStatus(eGameGridStatus.waiting);
        togrid.SetItemArrive(false);
        fromgrid.SetGridStatus(eGameGridStatus.waiting);
        fromgrid.SetItemArrive(false);

        fromgrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(fromj * GridPosDistancs, fromi * GridPosDistancs, -1), 1f, MoveFunction.fixSpeed, null);
        togrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(toj * GridPosDistancs, toi * GridPosDistancs, -1), 1f, MoveFunction.fixSpeed, mok);
    }
    /// <summary>
    /// 交换两个棋子的位置
    /// </summary>
    /// <param name="fromi"></param>
    /// <param name="fromj"></param>
    /// <param name="toi"></param>
    /// <param name="toj"></param>
    /// <param name="mok"></param>
    bool SwapTo(int fromi, int fromj, int toi, int toj, ItemMoveCtl.MoveOk mok)
    {
        // Handles a player swap. Blocked swaps bounce: a rope makes both pieces travel halfway and
        // return, an impossible swap only plays a sound; both restore touch at once and return
        // false. Without the Swap prop, special pairs go to IsSpecialSwap first. Otherwise the
        // swap is made in data; with a line both pieces animate to their new cells, and without
        // one the data is swapped back and the pieces animate there and back, each cell frozen for
        // half a second.
        GameGrid fromgrid = m_aGrids[fromi][fromj];
        GameGrid togrid = m_aGrids[toi][toj];

        int swapCheck = CanBeSwap(fromi, fromj, toi, toj);
        if (swapCheck != 1)
        {
            //被隔开的绳子
            if (swapCheck == -2)
            {
                togrid.SetGridStatus(eGameGridStatus.waiting);
                togrid.SetItemArrive(false);
                fromgrid.SetGridStatus(eGameGridStatus.waiting);
                fromgrid.SetItemArrive(false);
                // Midpoint of the two cells in the board's local space; cells (2, 3) and (2, 4) at
                // 80 units give x = 280, y = 160.
                float midX = toj * GridPosDistancs * 0.5f + fromj * GridPosDistancs * 0.5f;
                float midY = toi * GridPosDistancs * 0.5f + fromi * GridPosDistancs * 0.5f;
                fromgrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(midX, midY, -1), 2f, MoveFunction.fixSpeed, (GameItem g) =>
                {
                    Debug.Log("move bace");
                    fromgrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(fromj * GridPosDistancs, fromi * GridPosDistancs, -1), 0.5f, MoveFunction.linear, null);
                    fromgrid.SetGridStatus(eGameGridStatus.normal);
                });
                togrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(midX, midY, -1), 2f, MoveFunction.fixSpeed,(GameItem g)=>{
                    togrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(toj * GridPosDistancs, toi * GridPosDistancs, -1), 0.5f, MoveFunction.linear, null);
                    togrid.SetGridStatus(eGameGridStatus.normal);
                });
            }
			ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(31,8);
            // An impossible swap changes no cell status, so the settle latch stays set and
            // OnFirstTimeAllGridNormal will not restore touch; it is restored here instead.
            CanBeTouch = true;
            return false;
        }
        //特殊交换
        //先执行，执行过后就不要执行交换
        if (mCurGamePropStatus != eMainGamePropStatus.Swap)
        {
            if (IsSpecialSwap(fromi, fromj, toi, toj))
            {
                return true;
            }
        }

        
        if (SwapData(fromi, fromj, toi, toj))
        {
            togrid.SetGridStatus(eGameGridStatus.waiting);
            togrid.SetItemArrive(false);
            fromgrid.SetGridStatus(eGameGridStatus.waiting);
            fromgrid.SetItemArrive(false);

            fromgrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(fromj * GridPosDistancs, fromi * GridPosDistancs, -1), 1f, MoveFunction.fixSpeed, null);
            togrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(toj * GridPosDistancs, toi * GridPosDistancs, -1), 1f, MoveFunction.fixSpeed, mok);

			if(mCurGamePropStatus == eMainGamePropStatus.Swap)
			{
				isUsedPropsChange();
			}
			
            return true;
        }
        else
        {
            // The second SwapData undoes the probe, so fromgrid again holds its own piece, which
            // then travels to the other cell and back.
            SwapData(fromi, fromj, toi, toj);
            togrid.SetGridStatus(eGameGridStatus.waiting);
            togrid.SetItemArrive(false);
            fromgrid.SetGridStatus(eGameGridStatus.waiting);
            fromgrid.SetItemArrive(false);

            fromgrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(toj * GridPosDistancs, toi * GridPosDistancs, -1), 1f, MoveFunction.fixSpeed, (GameItem g) =>
            {
                fromgrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(fromj * GridPosDistancs, fromi * GridPosDistancs, -1), 0.5f, MoveFunction.linear, null);
                fromgrid.SetGridFreeze(0.5f);
            });
            togrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(fromj * GridPosDistancs, fromi * GridPosDistancs, -1), 1f, MoveFunction.fixSpeed, (GameItem g) =>
            {
                togrid.mItem.MoveCtl.DoMove(Vector3.zero, new Vector3(toj * GridPosDistancs, toi * GridPosDistancs, -1), 0.5f, MoveFunction.linear, null);
                togrid.SetGridFreeze(0.5f);
            });
			ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(40,8);
            return false;
        }
    }
    /// <summary>
    /// 替换内存里棋子的数据
    /// </summary>
    /// <param name="fromi"></param>
    /// <param name="fromj"></param>
    /// <param name="toi"></param>
    /// <param name="toj"></param>
    GameItem MoveItemData(int fromi, int fromj, int toi, int toj)
    {
        // Moves the piece reference from one cell to another: the target becomes waiting with
        // arrival cleared, and the source becomes ready so MainGridLogic will try to refill it. A
        // missing source piece logs the coordinates and returns null.
        GameGrid togrid = m_aGrids[toi][toj];
        GameItem gi = m_aGrids[fromi][fromj].mItem;
        if (gi == null)
        {
            Debug.Log("######" + fromi + "||" + fromj + "||" + toi + "||" + toj);
            return null;
        }

        togrid.SetGridStatus(eGameGridStatus.waiting);
        togrid.SetItemArrive(false);
        m_aGrids[fromi][fromj].SetGridStatus(eGameGridStatus.ready);

        gi.mGrid = togrid;
        togrid.mItem = gi;
        m_aGrids[fromi][fromj].mItem = null;

        return gi;
    }
    /// <summary>
    /// 替换某个item
    /// </summary>
    /// <param name="fromi"></param>
    /// <param name="fromj"></param>
    /// <param name="toi"></param>
    /// <param name="toj"></param>
    void Moveto(int fromi, int fromj, int toi, int toj,ItemMoveCtl.MoveOk mok)
    {
        // Data move followed by a 0.8 second animation to the target cell; nothing happens if the
        // source is empty.
        GameItem gi = MoveItemData(fromi, fromj, toi, toj);
        if (gi == null)
        {
            return;
        }
        gi.MoveCtl.DoMove(Vector3.zero, new Vector3(toj * GridPosDistancs, toi * GridPosDistancs, -1), 0.8f, MoveFunction.fixSpeed, mok);
    }
    /// <summary>
    /// 棋子掉落处理
    /// </summary>
    bool FalMethod(int i, int j)
    {
        // Tries to move the piece at (i, j) onward: through a teleport entrance to its paired
        // exit, otherwise straight down, else diagonally down-left, else down-right. Returns true
        // if a move was started. MainGridLogic calls it when a waiting cell's piece has arrived.
        bool HaveFalled = false;
        if (!GridCanFall(i, j))
        {
            return HaveFalled;
        }
        GameGrid gg = m_aGrids[i][j];
        if (gg.haveSpecial(eSpecailItem.teldoor_in))
        {
            // The paired exit comes from InitTeldoorInfo; the piece moves only if the exit cell
            // can accept it, and a teleport move animates it to the exit's position.
            STelDoor td = (STelDoor)gg.m_dSpecialItems[eSpecailItem.teldoor_in];
            PosIntGame nextp = new PosIntGame(td.mOtherOne.fatherGrid.mPosx, td.mOtherOne.fatherGrid.mPosy);
            if (GridCanBeFalled(nextp.mX, nextp.mY))
            {
                GameItem gicurr = GetItemByPos(i, j);
                if (gicurr == null)
                {
                    return false;
                }
                MoveItemData(i, j, nextp.mX, nextp.mY);
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(gg.gameObject, 33);
                gicurr.MoveCtl.DoMove(Vector3.zero, td.mOtherOne.transform.localPosition + Vector3.back, 0.4f, MoveFunction.teleMove, (GameItem g) =>
                {

                });

                HaveFalled = true;
            }
        }
        else
        {
            //判断下一级是否为空 是则直接掉落
            if (GridCanBeFalled(i - 1, j))
            {
                Moveto(i, j, i - 1, j, (GameItem g) =>
                {
                });
                HaveFalled = true;
            }
            //判断是否可以偏掉落
            else if (ItemCanBiasFall(i, j, true))
            {

                Moveto(i, j, i - 1, j - 1, (GameItem g) =>
                {
                });
                HaveFalled = true;
            }
            else if (ItemCanBiasFall(i, j,false))
            {
                Moveto(i, j, i - 1, j + 1, (GameItem g) =>
                    {
                    });
                HaveFalled = true;
            }
        }
        return HaveFalled;
    }
    /// <summary>
    /// 被补充进内存数据方法
    /// </summary>
    bool BeFillMethod(int i, int j)
    {
        // The pull side of falling: an empty ready cell looks for a piece to take. A teleport exit
        // takes only from its paired entrance and never from above. The top row has no cell above
        // and returns false. Otherwise the cell takes from directly above when it can be entered,
        // else from the upper-left piece sliding right, else from the upper-right piece sliding
        // left.
        if (IndexOutofBound(i, j))
        {
            return false;
        }
        GameGrid gg = m_aGrids[i][j];
        //出口
        if (gg.haveSpecial(eSpecailItem.teldoor_out))
        {
            //队友是障碍物 无法填充
            if (gg.HaveObstancle())
            {
                return false;
            }
            STelDoor td = (STelDoor)gg.m_dSpecialItems[eSpecailItem.teldoor_out];
            PosIntGame nextp = new PosIntGame(td.mOtherOne.fatherGrid.mPosx, td.mOtherOne.fatherGrid.mPosy);
            // GridCanFall on an entrance above row 0 is true even when empty, so the entrance's
            // piece is checked separately and its absence returns false.
            if (GridCanFall(nextp.mX, nextp.mY))
            {
                GameItem gicurr = GetItemByPos(nextp.mX, nextp.mY);
                if (gicurr == null)
                {
                    return false;
                }
                MoveItemData(nextp.mX, nextp.mY, i, j);
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(td.mOtherOne.fatherGrid.gameObject, 33);
                gicurr.MoveCtl.DoMove(Vector3.zero, gg.transform.localPosition + Vector3.back, 0.4f, MoveFunction.teleMove, (GameItem g) =>
                {

                });
                return true;
            }
            //门口出口掉落失败
            else
            {
                return false;
            }
        }
        bool BeFilled = false;
        if (i == tableRow - 1)
        {
            return false;
        }
        // When the cell above can drop but this cell cannot be entered, for example while waiting
        // or frozen, the diagonal sources are not tried in this call.
        if (GridCanFall(i + 1, j))
        {
            if (GridCanBeFalled(i, j))
            {
                Moveto(i + 1, j, i, j, (GameItem g) =>
                {

                });
                BeFilled = true;
            }
        }
			else if (j != 0 && GridCanFall (i + 1, j - 1) && ItemCanBiasFall (i + 1, j - 1,false)) {
						Moveto (i + 1, j - 1, i, j , (GameItem g) => {

						});
						BeFilled = true;
			} else {
			if (j != tableCol - 1 && GridCanFall (i + 1, j + 1) && ItemCanBiasFall (i + 1, j + 1, true)) {
							Moveto (i + 1, j + 1, i, j , (GameItem g) => {

							});
							BeFilled = true;
			}
		}
        return BeFilled;
    }

    #endregion

    #region 交互相关
	/// <summary>
	/// Input gate. Swap clears it on entry; it is restored at once for rejected swaps and for swaps
	/// the guide does not allow, and otherwise after OnFirstTimeAllGridNormal's delay once the
	/// board settles. SetItemStatus also blocks it for 0.3 seconds.
	/// </summary>
	public bool CanBeTouch = true;
    //交换两个项目的坐标
	/// <summary>
	/// 交换两个项目的坐标
	/// </summary>
	/// <param name="x1">第一个棋子的x坐标</param>
	/// <param name="y1">第一个棋子的y坐标</param>
	/// <param name="x2">第二个棋子的x坐标</param>
	/// <param name="y2">第二个棋子的y坐标</param>
    public void Swap(int x1, int y1, int x2, int y2)
    {
        // Accepts a swap only in the normal game status and while touch is enabled, then locks
        // touch. While a guide lists operable cells, both cells must be in that list, compared as
        // (row, column) against each vector's x and y. A successful swap costs one step unless the
        // Swap prop is active.
        if (mGameStatus != eGameStatus.normal)
        {
            return;
        }
        if (!CanBeTouch)
        {
            return;
        }
        CanBeTouch = false;
		if(mCurGamePropStatus == eMainGamePropStatus.Swap)
		{
			IsInForceSwapTime = true;
		}
		
        bool EnableSwap = false;
        if (ZendeLix.Singleton<GuideManager>.Instance.OperableCells != null && ZendeLix.Singleton<GuideManager>.Instance.OperableCells.Count > 0)
        {
			// Each Exists call compares whole coordinates, so the pair is allowed only if both
			// cells are listed, in any order.
			bool e1 = ZendeLix.Singleton<GuideManager>.Instance.OperableCells.Exists((UnityEngine.Vector2 obj) => { return x1 == obj.x && y1 == obj.y; });
			bool e2 = ZendeLix.Singleton<GuideManager>.Instance.OperableCells.Exists((UnityEngine.Vector2 obj) => { return x2 == obj.x && y2 == obj.y; });
			foreach(Vector2 v in ZendeLix.Singleton<GuideManager>.Instance.OperableCells)
			{
				Debug.Log(v);
			}
			EnableSwap = e1 && e2;

        }
        else
        {
            EnableSwap = true;
        }

		if (EnableSwap)
        {
			SucSessSwap = SwapTo(x1, y1, x2, y2, null);
        }
        else
        {
            CanBeTouch = true;
        }

        if (SucSessSwap)
        {
			if(propSelectedSwap)
			{
				SwapAnimation(x1,y1,x2,y2,Quaternion.identity);
				propSelectedSwap = false;
			}
			if(!IsInForceSwapTime)
			{
				MainGameManager.instance.CalcLoseStep(1);
			}
        }
		else
		{
			IsInForceSwapTime = false;
		}
    }
	/// <summary>
	/// 交换动画
	/// </summary>
	/// <param name="x1">第一个格子的x坐标</param>
	/// <param name="y1">第一个格子的y坐标</param>
	/// <param name="x2">第二个格子的x坐标</param>
	/// <param name="y2">第二个格子的y坐标</param>
	/// <param name="rot">播放效果的方向</param>
	void SwapAnimation(int x1,int y1,int x2,int y2,Quaternion rot){
		// Effect 40 is used for swaps within one row and 44 otherwise, placed on the cell at the
		// integer midpoint: (2, 3) and (2, 4) give cell (2, 3), since (3 + 4) / 2 = 3.
		Singleton<PlaySoundManager>.Instance.PlaySound (147, 8); 
		int effid = 0;
		if (x1 == x2) {
			effid = 40;
		} else {
			effid = 44;
		}
		int x = (x1 + x2) / 2;
		int y = (y1 + y2) / 2;
		GameObject go = Singleton<GameEffectMgr>.Instance.GetEffectObj(effid);
		go.transform.rotation = rot;
		go.transform.position = m_aGrids[x][y].transform.position + Vector3.back * 100;
		Destroy(go, 10);
	}
	/// <summary>
	/// 延时恢复触碰
	/// </summary>
	/// <param name="time">延时时间</param>
	void DelayCantouch(float time)
	{
		// Starts a coroutine that sets CanBeTouch after time seconds; an earlier coroutine still
		// running also sets it when it ends.
		StartCoroutine(SetCanNottouchDelay(time));
	}
	/// <summary>
	/// 延时恢复触碰
	/// </summary>
	/// <param name="time">延时时间</param>
    IEnumerator SetCanNottouchDelay(float time)
    {
        yield return new WaitForSeconds(time);
        CanBeTouch = true;
    }
	/// <summary>
	/// 设置道具状态为None
	/// </summary>
	public void SetPropStatusNone(){
		mCurGamePropStatus = eMainGamePropStatus.none;
	}
	/// <summary>
	/// 设置当前道具状态
	/// </summary>
	/// <param name="status">道具的状态</param>
	public void SetPropStatus(eMainGamePropStatus status)
    {
		// Selects or applies a prop. Choosing the prop that is already active turns it off. Step
		// props add steps at once through a negative CalcLoseStep, with the amounts read from shop
		// items 7 and 17; BigRandom reshuffles at once; RollBack only logs; any other status
		// becomes the active prop waiting for a tap or drag. Passing none always ends with none:
		// it either equals the current value or reaches the default branch.
		ModelShopItem mslow = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM,7);
		ModelShopItem mshigh = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM,17);
		ModelShopItemType mslowtype = Singleton<DataManager>.Instance.GetModel<ModelShopItemType>((int)tableID.TAB_SHOPITEMTYPE,mslow.Pproperty);
		ModelShopItemType mshightype = Singleton<DataManager>.Instance.GetModel<ModelShopItemType>((int)tableID.TAB_SHOPITEMTYPE,mshigh.Pproperty);
        if (mCurGamePropStatus == status)
        {
            mCurGamePropStatus = eMainGamePropStatus.none;
        }
        else
        {
			switch (status) {
				case eMainGamePropStatus.AddStep_5:
					MainGameManager.instance.CalcLoseStep(-mslowtype.ItemValue);
					AddFiveStepAnimation(41);
					isUsedPropsAddFive();
					break;
				case eMainGamePropStatus.AddStep_3:
					MainGameManager.instance.CalcLoseStep(-mshightype.ItemValue);
					break;
				case eMainGamePropStatus.BigRandom:
				BigRandom();
					isUsedPropsRefresh();
					break;
				case eMainGamePropStatus.RollBack:
					Debug.Log("can not roll back!");
					break;
				default:
					mCurGamePropStatus = status;
					break;
			}
			
        }
    }
	/// <summary>
	/// 显示加5步动画
	/// </summary>
	/// <param name="effID">播放效果的模型ID</param>
	void AddFiveStepAnimation(int effID){
		// Fixed world position, removed after two seconds.
		Singleton<PlaySoundManager>.Instance.PlaySound (145, 8); 
		GameObject go = Singleton<GameEffectMgr>.Instance.GetEffectObj (effID);
		go.transform.position = new Vector3 (-235, 330, 0);
		Destroy (go, 2);
	}
    //所有的item 不为空的数据
    /// <summary>
    /// 缓冲池
    /// </summary>
    List<GameItem> RollBlock()
    {
        // Pieces the two-item pick may use: every present piece without a special property and not
        // gold.
        List<GameItem> cachegrip = new List<GameItem>();

        for (int i = 0; i < m_aGrids.Length; i++)
        {
            for (int j = 0; j < m_aGrids[i].Length; j++)
            {
                GameItem gi = m_aGrids[i][j].mItem;
                //数据为空 或者 拥有特殊属性
                if (gi == null || gi.mSpecialProp != null ||gi.mItemStatus == eItemStatus.Gold)
                {
                    continue;
                }
                cachegrip.Add(gi);
                
            }
        }
        return cachegrip;
    }
	/// <summary>
	/// 选择两个棋子
	/// </summary>
	/// <returns>两个将要交换的棋子</returns>
    public GameItem[] FindTwoItem()
    {
        // Picks two distinct random pieces from RollBlock. The list must hold at least one piece,
        // since Range(0, 0) returns 0 and indexing an empty list throws; with exactly one, the
        // second slot stays null.
        GameItem[] ggi = new GameItem[2];
        List<GameItem> gii = RollBlock();
        if (ggi[0] == null)
        {
            ggi[0] = gii[UnityEngine.Random.Range(0, gii.Count)];
            gii.Remove(ggi[0]);
        }
        if (ggi[1] == null && gii.Count > 0)
        {
            ggi[1] = gii[UnityEngine.Random.Range(0, gii.Count)];
        }
        return ggi;
    }
    //道具：强制横竖
    public void ChangeHVBlock(GameItem item)
    {
        // Range(0, 100) > 50 gives horizontal on 49 of 100 rolls and vertical otherwise.
        item.SetStatus(UnityEngine.Random.Range(0, 100) > 50 ? eItemStatus.HorizontalClear : eItemStatus.VerticalClear);
    }
    //道具：强制TL
    public void ChangeScopeBlock(GameItem item)
    {
        item.SetStatus(eItemStatus.TLClear);
    }
	/// <summary>
	/// 拖动棋子
	/// </summary>
	/// <param name="x">起始x坐标</param>
	/// <param name="y">起始y坐标</param>
	/// <param name="newx">目标x坐标相对起始x坐标的偏移值</param>
	/// <param name="newy">目标y坐标相对起始y坐标的偏移值</param>
    public void DragItem(int x, int y, int newx, int newy)
    {
        // newx and newy are offsets from (x, y). The target must be on the board and hold a piece.
        // With the Magic prop, dragging along the row (newx 0) turns the starting piece into a
        // horizontal clear and any other direction into a vertical one, unless the target is under
        // a vine; otherwise the drag becomes a Swap.
        if (!IndexOutofBound(x + newx, y + newy))
        {
            GameItem gi = GetItemByPos(x + newx, y + newy);
            if (gi != null)
            {
                if (mCurGamePropStatus == eMainGamePropStatus.Magic)
                {
                    if (gi.mGrid.haveSpecial(eSpecailItem.cirrus))
                    {
                        return;
                    }
                    if (newx == 0)
                    {
                        SetItemStatus(x, y, eItemStatus.HorizontalClear);
                    }
                    else
                    {
                        SetItemStatus(x, y, eItemStatus.VerticalClear);
                    }

                }
                else
                {
                    Swap(x, y, x + newx, y + newy);
                }
            }
        }
    }

    public void OnChooseGrid(int x,int y)
    {
		Debug.Log("choose grid");
		// Tapping a cell acts only with SmartT1, which can also hit tiles on cells without a
		// piece.
		if(mCurGamePropStatus == eMainGamePropStatus.SmartT1)
        {
			SmartT1(x, y);
        }
    }

    //选择某个棋子后的操作（不为空时候）
	/// <summary>
	/// 选择某个棋子后的操作（不为空时候）
	/// </summary>
	/// <param name="x">棋子坐标x</param>
	/// <param name="y">棋子坐标y</param>
    public void ChooseItem(int x, int y)
    {
        //道具 选择ColorClear
        if (mCurGamePropStatus == eMainGamePropStatus.ColorItem)
        {
            // Colour-clear prop: SetItemStatus changes only a coloured Normal piece and clears the
            // prop on success.
            SetItemStatus(x, y, eItemStatus.ColorClear);
            return;
        }
        else if (mCurGamePropStatus == eMainGamePropStatus.SmartT1)
        {
            SmartT1(x, y);
            return;
        }
        //魔法棒
        else if (mCurGamePropStatus == eMainGamePropStatus.Magic)
        {
            // Assumes the tapped cell holds a piece.
            if (GetItemByPos(x, y).mGrid.haveSpecial(eSpecailItem.cirrus))
            {
                return;
            }
            // Range(0, 100) <= 50 gives horizontal on 51 of 100 rolls. Unlike the other props this
            // branch does not return, so the tapped piece also enters the selection below.
            int res = UnityEngine.Random.Range(0, 100);
            if (res <= 50)
            {
                SetItemStatus(x, y, eItemStatus.HorizontalClear);
            }
            else
            {
                SetItemStatus(x, y, eItemStatus.VerticalClear);
            }

        }
        // Selection: the newest tap goes to index 0. On the second tap, orthogonal neighbours are
        // swapped from the older to the newer piece; any other pair, including the same cell
        // twice, is dropped, and both highlights are cleared either way.
        lGame.Insert(0, GetItemByPos(x, y));
        lGame[0].mGrid.SetChooseEffect(true);

        if (lGame.Count >= 2)
        {
            GameItem l1 = lGame[1];
            GameItem l2 = lGame[0];
            int l1x = l1.mGrid.mPosx;
            int l1y = l1.mGrid.mPosy;
            int l2x = l2.mGrid.mPosx;
            int l2y = l2.mGrid.mPosy;
            int xx = Mathf.Abs(l1x - l2x);
            int yy = Mathf.Abs(l1y - l2y);
            if (xx == 0 && yy == 1)
            {
                Swap(l1x, l1y, l2x, l2y);
                l2 = null;
            }
            else if (xx == 1 && yy == 0)
            {
                Swap(l1x, l1y, l2x, l2y);
                l2 = null;
            }
            foreach (GameItem g in lGame)
            {
                g.mGrid.SetChooseEffect(false);
            }
            lGame.Clear();
        }
    }
    #endregion

    #region 最主要的逻辑方法

    /// <summary>
    /// 棋盘是否冻结
    /// </summary>
    public bool IFtableFreeze
    {
        // True while the freeze controller has time left or pending entries.
        get
        {
            bool flag = false;
            {
                if (mFreezeCtl.mFreezeTime > 0)
                {
                    flag = true;
                    return true;
                }
                if (mFreezeCtl.NeedList.Count > 0)
                {
                    flag = true;
                    return true;
                }
            }
            return flag;
        }
    }

    /// <summary>
    /// 检查是否可以进行大随机
    /// </summary>
    public void ScanAndRandom()
    {
        // Runs after a settle in the normal status; any usable cell not normal aborts it. With no
        // possible move (or mbRandom set), the first call shows the refresh prompt and sets
        // isCanFreshFloat to 10; later calls reshuffle only once isCanFresh has been set. A
        // possible move while the prompt value is positive only logs.
        for (int i = 0; i < tableRow; i++)
        {
            for (int j = 0; j < tableCol; j++)
            {
                GameGrid gg = m_aGrids[i][j];
                if (gg.mGridKind == eGameGridKind.canuse && gg.mGridStatus != eGameGridStatus.normal)
                {
                    return;
                }
            }
        }
		//检查消除可能性
		bool HPC = HavePotentialClear ();
		if (mbRandom) {
			HPC = false;
		}
        if (!HPC && isCanFreshFloat < 0)
        {
            isCanFreshFloat = 10;
            GameHallSceneCtrl.Instance.LoadFreshBigRandomTipUI();
        }
        else if (!HPC && isCanFresh && isCanFreshFloat> 0)
        {
            BigRandom();
        }
        else if (HPC && isCanFreshFloat > 0)
        {
            Debug.Log("++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
        }
    }

    /// <summary>
    /// Shows the combo banner for three or more clears; the sprite number is WipeCount - 2 written
    /// with two digits, so 3 shows 01 and 8 shows 06.
    /// </summary>
    private void CombosText(int WipeCount)
    {
        if (WipeCount < 3)
            return;

        GameObject CombosText = Instantiate(Resources.Load("Prefabs/Widgets/CombosText")) as GameObject;
        UISprite textSprite = CombosText.GetComponentInChildren<UISprite>();
        textSprite.spriteName = string.Format("cgtg_wenzi_{0:D2}", (WipeCount - 2));
        textSprite.MakePixelPerfect();
    }

    /// <summary>
    /// Turn-end combo feedback from WipeCountInCurrRound. The sound index is the count capped at 8
    /// minus 3, so 3 plays index 0 and 8 or more index 5; counts below 3 play none. Every branch of
    /// the chain plays the same role animation, so any count of 1 or more plays it once. The banner
    /// is capped at 7 and the count reset for the next turn.
    /// </summary>
    private void Combos()
    {
        int wipeCount = WipeCountInCurrRound > 8 ? 8 : WipeCountInCurrRound;
        int comboSoundIndex = wipeCount - 3;
        if (comboSoundIndex >= 0)
            GameRoleCtrl.Instance.PlayComboSound(comboSoundIndex);

        if (WipeCountInCurrRound >= 8)
        {
            GameRoleCtrl.Instance.Play(RoleManager.AniType.liangji_2);
        }
        else if (WipeCountInCurrRound >= 7)
        {
            GameRoleCtrl.Instance.Play(RoleManager.AniType.liangji_2);
        }
        else if (WipeCountInCurrRound >= 6)
        {
            GameRoleCtrl.Instance.Play(RoleManager.AniType.liangji_2);
        }
        else if (WipeCountInCurrRound >= 5)
        {
            GameRoleCtrl.Instance.Play(RoleManager.AniType.liangji_2);
        }
        else if (WipeCountInCurrRound >= 4)
        {
            GameRoleCtrl.Instance.Play(RoleManager.AniType.liangji_2);
        }
        else if (WipeCountInCurrRound >= 3)
        {
            GameRoleCtrl.Instance.Play(RoleManager.AniType.liangji_2);
        }
        else if (WipeCountInCurrRound >= 2)
        {
            GameRoleCtrl.Instance.Play(RoleManager.AniType.liangji_2);
        }
        else if (WipeCountInCurrRound >= 1)
        {
            GameRoleCtrl.Instance.Play(RoleManager.AniType.liangji_2);
        }
        CombosText(WipeCountInCurrRound < 8 ? WipeCountInCurrRound : 7);
        if (WipeCountInCurrRound >= 3)
        {
            if (WipeCountInCurrRound >= 8)
            {
                Singleton<PlaySoundManager>.Instance.PlaySound(19, 8);
            }
            else
            {
                // Counts 3 to 7 map to sounds 15 to 19, and 8 or more also to 19.
                Singleton<PlaySoundManager>.Instance.PlaySound(WipeCountInCurrRound + 12, 8);
            }
        }
        Debug.Log("WipeCountInCurrRound----" + WipeCountInCurrRound);
        WipeCountInCurrRound = 0;
    }

    public void OnFirstTimeAllGridNormal()
    {
        // Runs once per settle and acts by game status. In normal status it checks win and lose
        // and, after an accepted swap, runs the per-turn updates for every tile and piece
        // property, the guide, poison spread and combo feedback. In the bonus phases it detonates
        // remaining specials and moves on when none are left: tobounding starts the step bonus,
        // finishing becomes wined with a one-second freeze, and wined ends the level as a win.
        // Touch returns after 0.3 seconds, or 1.3 when a monster took its turn.
        float resultDelay = 0.3f;
        if (mGameStatus == eGameStatus.normal)
        {
            //计算胜利条件
            MainGameManager.instance.CheckGameWinOrLose();
			if (SucSessSwap) {
				Debug.Log("swap okok!");
                //计算间接消除
                for (int i = 0; i < tableRow; i++)
                {
                    for (int j = 0; j < tableCol; j++)
                    {
                        GameGrid gg = m_aGrids[i][j];
                        if (gg.m_dSpecialItems.Count > 0)
                        {
                            foreach (eSpecailItem kind in gg.m_dSpecialItems.Keys)
                            {
                                BaseSpecialItem si = gg.m_dSpecialItems[kind];
                                if (si != null)
                                {
                                    // Every tile gets one OnEveryTurn per accepted swap, even
                                    // during a forced swap; only piece properties are skipped
                                    // then.
                                    si.OnEveryTurn();
                                }
                            }
                        }
                        GameItem gi = GetItemByPos(i, j);
                        if (gi != null && gi.mSpecialProp != null && !IsInForceSwapTime)
                        {
                            if (gi.mSpecialProp.mKind == eItemproperty.monster)
                            {
                                resultDelay = 1.3f;
                            }
                            gi.mSpecialProp.OnEveryTurn();
                        }
                    }
                }
                ZendeLix.Singleton<GuideManager>.Instance.NextGuide();
                // Poison spreads after the tiles have had their turn;
                // SPoison.BestroyPosionThisRound can cancel it.
                DoPoisonMove();
                SucSessSwap = false;
				Combos();
            }
        }
        else if (mGameStatus == eGameStatus.tobounding)
        {
            // When the first scan finds specials it is run once more straight away; once none are
            // left, tobounding moves on to the step bonus.
            if (BombToAllItemNormal())
            {
                BombToAllItemNormal();
            }
            else{
				BoundsTimeT();
			}
        }
        else if (mGameStatus == eGameStatus.finishing)
        {
            if (BombToAllItemNormal())
            {
                BombToAllItemNormal();
            }
            else
            {
                mGameStatus = eGameStatus.wined;
                setAllGridFreeze(1);
            }
        }
        else if (mGameStatus == eGameStatus.wined)
        {
            StartCoroutine(MainGameManager.instance.GameFinishi(true));
        }
        DelayCantouch(resultDelay);
		IsInForceSwapTime = false;
    }
	/// <summary>
	/// bouds time
	/// </summary>
	void BoundsTimeT(){
		// Starts the step bonus by handing the remaining steps to OnGameWin. The callback passed
		// here runs at once inside OnGameWin: with steps left it plays a sound and shows the
		// banner for 8. All cells are then frozen for 0.1 seconds.
		Debug.Log("bouds time");
		mGameStatus = eGameStatus.boundstime;
		OnGameWin(MainGameManager.instance.curLevelinfo.m_countLevelLosevalue, (float mdelay) =>
		          {
			//构造处理余步函数
			if (MainGameManager.instance.curLevelinfo.m_countLevelLosevalue <= 0)
			{
				return;
			}
			for (; mdelay > 0; mdelay -= 0.1f)
			{
			}

			Singleton<PlaySoundManager>.Instance.PlaySound(26,8); 
			this.CombosText(8);
		} , Vector3.zero);
		setAllGridFreeze(0.1f);
	}
	/// <summary>
	/// 毒素处理
	/// </summary>
    public void DoPoisonMove()
    {

        // Spreads poison once per turn, not once per poison tile. When a poison was destroyed this
        // turn the flag is cleared and nothing spreads. Otherwise the orthogonal neighbours of all
        // poison tiles are pooled, cells that are empty, blocked, unusable, gold or hold a coin
        // piece are dropped, and one cell is chosen at random, preferring Normal pieces over
        // special ones.
        if (SPoison.BestroyPosionThisRound)
        {
            SPoison.BestroyPosionThisRound = false;
            return;
        }
        List<SPoison> li = new List<SPoison>();
        for (int i = 0; i < tableRow; i++)
        {
            for (int j = 0; j < tableCol; j++)
            {
                GameGrid g = m_aGrids[i][j];
                if (g.m_dSpecialItems.Count > 0 && g.haveSpecial(eSpecailItem.poison))
                {
                    li.Add((SPoison)g.m_dSpecialItems[eSpecailItem.poison]);
                }
            }
        }
        List<SPoison> listc = new List<SPoison>();
        int poisonCount = li.Count;
        if (poisonCount > 0)
        {
            //扩充四个方向之后的数据
            List<PosIntGame> lp = new List<PosIntGame>();
            foreach (SPoison sp in li)
            {

                int sx = sp.fatherGrid.mPosx;
                int sy = sp.fatherGrid.mPosy;
                PosIntGame p = new PosIntGame(sx, sy);
                // Direction codes: 1 toward the higher row, 3 the lower row, 2 the higher column,
                // 4 the lower column. A cell next to two poisons keeps the source and direction of
                // the first one scanned.
                AddSpreadPointIfDontHave(lp, p.mX + 1, p.mY, sx, sy, 1);
                AddSpreadPointIfDontHave(lp, p.mX - 1, p.mY, sx, sy, 3);
                AddSpreadPointIfDontHave(lp, p.mX, p.mY + 1, sx, sy, 2);
                AddSpreadPointIfDontHave(lp, p.mX, p.mY - 1, sx, sy, 4);
            }
            //筛选出可毒化的count
            List<PosIntGame> lpgame = new List<PosIntGame>();
            List<PosIntGame> lpgameabandon = new List<PosIntGame>();
            foreach (PosIntGame p in lp)
            {
                GameGrid g = m_aGrids[p.mX][p.mY];
                GameItem gi = GetItemByPos(p.mX, p.mY);
                if (gi == null)
                {
                    continue;
                }
                else if (g.HaveObstancle() || g.mGridKind == eGameGridKind.nouse)
                {
                    continue;
                }
                else if (gi.mItemStatus == eItemStatus.Gold)
                {
                    continue;
                }
                else if (gi.HaveSpecialProp() && gi.mSpecialProp.mKind == eItemproperty.coin)
                {
                    continue;
                }
                if (gi.mItemStatus != eItemStatus.Normal)
                {
                    lpgameabandon.Add(p);
                }
                else
                {
                    lpgame.Add(p);
                }
            }
            //优先选择普通的点方向
            Quaternion qa = Quaternion.identity;
            PosIntGame pig;
            if (lpgame.Count != 0)
            {
                int indexx = UnityEngine.Random.Range(0, lpgame.Count);
                pig = lpgame[indexx];
				SetSpreadRotation(ref qa, pig);
                CreateSpecialItemBypos(pig.mX, pig.mY, 1, eSpecailItem.poison);
                // The spread effect is placed with pig.px and pig.py, the extra coordinates stored
                // with the point, and rotated by its direction.
                PlayEffectInGame(pig.px, pig.py, 47, 10, 10, qa);
            }
            else if (lpgameabandon.Count != 0)
            {
                int indexx = UnityEngine.Random.Range(0, lpgameabandon.Count);
                pig = lpgameabandon[indexx];
				SetSpreadRotation(ref qa, pig);
                CreateSpecialItemBypos(lpgameabandon[indexx].mX, lpgameabandon[indexx].mY, 1, eSpecailItem.poison);
                PlayEffectInGame(pig.px, pig.py, 47, 10, 10, qa);
            }
        }
    }
	/// <summary>
	/// 根据角度设置d方向数据
	/// </summary>
	/// <param name="qa">待设置方向数据</param>
	/// <param name="pig">方向参数</param>
	void SetSpreadRotation(ref Quaternion qa,PosIntGame pig){
		// Starts from identity (0, 0, 0, 1). Direction 1 gives z 0.7 and w 0.7, about 90 degrees
		// around z; 3 gives z 0.7 and w -0.7, the same rotation as z -0.7 and w 0.7, about -90
		// degrees; 4 gives z 1 and w 0, 180 degrees; 2 keeps identity.
		switch (pig.direction) {
		case 1:
			qa.w = 0.7f;
			qa.z = 0.7f;
			break;
		case 2:
			break;
		case 3:
			qa.w = -0.7f;
			qa.z = 0.7f;
			break;
		case 4:
			qa.w = 0;
			qa.z = 1;
			break;
		}
	}
    //从FromList<Sposion>随机选择一个传染周围item
    bool ContagionItem(SPoison curp)
    {
        // Single-source variant of the spread: infects one random usable neighbour of curp,
        // preferring Normal pieces, and returns whether it did. The effect uses a fixed 90 degree
        // rotation at the source cell.
        int xx = curp.fatherGrid.mPosx;
        int yy = curp.fatherGrid.mPosy;
        List<PosIntGame> finallpig = new List<PosIntGame>();
        PosIntGame tmppig = new PosIntGame(xx, yy);
        AddPointIfDontHave(finallpig, tmppig.mX + 1, tmppig.mY);
        AddPointIfDontHave(finallpig, tmppig.mX - 1, tmppig.mY);
        AddPointIfDontHave(finallpig, tmppig.mX, tmppig.mY + 1);
        AddPointIfDontHave(finallpig, tmppig.mX, tmppig.mY - 1);
        bool flag = false;
        List<PosIntGame> lpgame = new List<PosIntGame>();
        List<PosIntGame> lpgameabandon = new List<PosIntGame>();
        foreach (PosIntGame p in finallpig)
        {
            GameGrid g = m_aGrids[p.mX][p.mY];
            GameItem gi = GetItemByPos(p.mX, p.mY);

            if (gi == null)
            {
                continue;
            }
            else if (g.HaveObstancle() || g.mGridKind == eGameGridKind.nouse)
            {
                continue;
            }
            else if (gi.mItemStatus == eItemStatus.Gold)
            {
                continue;
            }
            else if (gi.HaveSpecialProp() && gi.mSpecialProp.mKind == eItemproperty.coin)
            {
                continue;
            }

            if (gi.mItemStatus != eItemStatus.Normal)
            {
                lpgameabandon.Add(p);
            }
            else
            {
                lpgame.Add(p);
            }
        }
        //优先传染普通棋子
        Quaternion qa = new Quaternion(0, 0, 0.7f, 0.7f);
        if (lpgame.Count != 0)
        {
            int indexx = UnityEngine.Random.Range(0, lpgame.Count);
            CreateSpecialItemBypos(lpgame[indexx].mX, lpgame[indexx].mY, 1, eSpecailItem.poison);
            PlayEffectInGame(xx, yy, 47, 10, 10, qa);
            return true;
        }
        if (lpgameabandon.Count != 0)
        {
            int indexx = UnityEngine.Random.Range(0, lpgameabandon.Count);
            CreateSpecialItemBypos(lpgameabandon[indexx].mX, lpgameabandon[indexx].mY, 1, eSpecailItem.poison);
            PlayEffectInGame(xx, yy, 47, 10, 10, qa);
            return true;
        }
        return flag;
    }

    /// <summary>
    /// 获取一个指定match的间接处理列表
    /// </summary>
    /// <param name="m"></param>
    /// <returns></returns>
    public void DoInderictPoslist(Match m)
    {
        // Hits the neighbours of a line indirectly. Points under a vine are skipped as sources.
        // The neighbour set is deduplicated, so each cell is hit once even if it borders several
        // matched cells, and matched cells that border each other are in it too. Example: points
        // (4, 2) and (4, 3) each add the other, so both take an indirect hit.
        List<PosIntGame> lp = new List<PosIntGame>();
        foreach (PosIntGame p in m.mlpoints)
        {
            GameGrid cachegrid = m_aGrids[p.mX][p.mY];
            if (cachegrid.haveSpecial(eSpecailItem.cirrus))
            {
                continue;
            }
            int x = p.mX;
            int y = p.mY;
            AddPointIfDontHave(lp, x + 1, y);
            AddPointIfDontHave(lp, x - 1, y);
            AddPointIfDontHave(lp, x, y + 1);
            AddPointIfDontHave(lp, x, y - 1);
        }
        if (lp.Count > 0)
        {
            foreach (PosIntGame p in lp)
            {
                OnGridIndirictDes(p.mX, p.mY, 1,eItemDesKind.Normal);
            }
        }
    }

    /// <summary>
    /// Off-board points and points already in the list are ignored; the duplicate check is a linear
    /// scan.
    /// </summary>
    private void AddPointIfDontHave(List<PosIntGame> lp,int x,int y)
    {
        if (IndexOutofBound(x, y))
        {
            return;
        }
        foreach (PosIntGame g in lp)
        {
            if (g.mX == x && g.mY == y)
            {
                return;
            }
        }
        lp.Add(new PosIntGame(x, y));
    }

    /// <summary>
    /// As AddPointIfDontHave, but the point also records the source cell and spread direction.
    /// </summary>
    private void AddSpreadPointIfDontHave(List<PosIntGame> lp, int x, int y,int gx ,int gy ,int direction)
    {
        if (IndexOutofBound(x, y))
        {
            return;
        }
        foreach (PosIntGame g in lp)
        {
            if (g.mX == x && g.mY == y)
            {
                return;
            }
        }
        lp.Add(new PosIntGame(x,y,gx,gy,direction));
    }
	/// <summary>
	/// 游戏状态改变
	/// </summary>
    public void GameStatusLogic()
    {
            // Runs every frame at the end of MainGridLogic, so the end phases keep scheduling
            // special detonations even while the board is busy.
            if (mGameStatus == eGameStatus.tobounding)
            {
                if (BombToAllItemNormal())
                {
                    BombToAllItemNormal();
                }
            }
            else if (mGameStatus == eGameStatus.finishing)
            {
                if (BombToAllItemNormal())
                {
                    BombToAllItemNormal();
                }
            }
    }
	/// <summary>
	/// 累加当前连消数（增加连消震动效果）
	/// </summary>
	public void AddComboWipe(){
		// Combo hits count only in the normal status, so end-of-level blasts do not add to the
		// turn's combo. Each hit plays a sound whose index rises with the count.
		if (mGameStatus == eGameStatus.normal) {
			WipeCountInCurrRound++;
            Singleton<PlaySoundManager>.Instance.PlaySound(WipeCountInCurrRound + 3,8);
		}
	}
    /// <summary>
    /// 格子中每一帧的逻辑
    /// </summary>
    public void MainGridLogic()
    {
        // The per-frame board driver. After advancing every piece's movement, each cell acts by
        // status: ready cells with a piece look for a line through them, empty ready cells are
        // supplied by a create point or pull from above, and waiting cells whose piece has arrived
        // become ready and try to fall further or else land. Cells are visited from row 0 upward.
        // Once every cell has stayed normal for over 0.2 seconds, the turn-end work runs once.
        if (mGameStatus == eGameStatus.fail)
        {
            return;
        }
        for (int i = 0; i < tableRow; i++)
        {
            for (int j = 0; j < tableCol; j++)
            {
                GameItem gi = GetItemByPos(i, j);
                if (gi != null)
                {
                    gi.MoveCtl.UpdateMove();
                }
            }
        }
        AllNormal = true;
        for (int i = 0; i < tableRow; i++)
        {
            for (int j = 0; j < tableCol; j++)
            {


                GameGrid gg1 = m_aGrids[i][j];

                switch (gg1.mGridStatus)
                {
                    case eGameGridStatus.ready:
                        if (gg1.mItem != null)
                        {
                            //计算消除数量
                            List<Match> lm = CountMatch3ByStatus(i, j);
                            // lm is a list here because the cell was just checked for a piece.
                            List<SpecialClear> lspc = new List<SpecialClear>();
                            if (lm.Count > 0)
                            {
                                foreach (Match m in lm)
                                {
                                    // target is where a reward piece goes: by default the checked
                                    // cell; if the piece at the match's origin is already special,
                                    // the last Normal piece among the match points is used
                                    // instead.
                                    PosIntGame target = new PosIntGame(i, j);
                                    
                                    GameItem gixx = GetItemByPos(m.posx, m.posy);

                                    //自身特殊目标
                                    if (gixx.mItemStatus!= eItemStatus.Normal)
                                    {
                                        foreach (PosIntGame p in m.mlpoints)
                                        {

                                            GameItem gii = GetItemByPos(p.mX, p.mY);
                                            // Every match point is assumed to hold a piece; there
                                            // is no break, so the last Normal point wins.
                                            if (gii.mItemStatus == eItemStatus.Normal)
                                            {
                                                target.mX = gii.mGrid.mPosx;
                                                target.mY = gii.mGrid.mPosy;
                                            }
                                        }
                                    }
                                    // Neighbour hits are applied before the line is destroyed.
                                    DoInderictPoslist(m);
                                    lspc = DestroyItemCanClear(m.mlpoints,1);
                                    if (m.ClearStatus == eItemStatus.TLClear)
                                    {
                                        AddComboWipe();
                                        // If the target cell still holds a piece, CreateOneItem
                                        // returns it and only its status changes. A vertical
                                        // four-run rewards a HorizontalClear piece and a
                                        // horizontal one a VerticalClear piece.
                                        GameItem nexttlkind = CreateOneItem(target.mX, target.mY, m.ClearKind, true);
                                        nexttlkind.SetStatus(eItemStatus.TLClear);
                                    }
                                    else if (m.ClearStatus == eItemStatus.VerticalClear)
                                    {
                                        AddComboWipe();
                                        GameItem nextVkind = CreateOneItem(target.mX, target.mY, m.ClearKind, true);
                                        nextVkind.SetStatus(eItemStatus.HorizontalClear);
                                    }
                                    else if (m.ClearStatus == eItemStatus.HorizontalClear)
                                    {
                                        AddComboWipe();
                                        GameItem nextHkind = CreateOneItem(target.mX, target.mY, m.ClearKind, true);
                                        nextHkind.SetStatus(eItemStatus.VerticalClear);
                                    }
                                    else if (m.ClearStatus == eItemStatus.ColorClear)
                                    {
                                        AddComboWipe();
                                        GameItem nextColorkind = CreateOneItem(target.mX, target.mY, m.ClearKind, true);
                                        nextColorkind.SetStatus(eItemStatus.ColorClear);
                                    }
                                    else if (m.ClearStatus == eItemStatus.Normal)
                                    {
                                        AddComboWipe();
                                    }

                                    // The collected specials fire after the reward piece is
                                    // placed.
                                    DoItemWipe(m.ClearKind, m.ClearStatus, i, j);
                                    if (lspc.Count > 0)
                                    {
                                        foreach (SpecialClear spc in lspc)
                                        {
                                            CalcSpecailClear(spc);
                                        }
                                    }
                                }
                            }
                            //修正grid状态
                            else
                            {
                                // No line through this ready cell, so it is settled.
                                gg1.SetGridStatus(eGameGridStatus.normal);
                            }
                        }
                        //创造方块点处理
                        else if (gg1.m_dSpecialItems.ContainsKey(eSpecailItem.createpoint))
                        {
                            if (!gg1.HaveObstancle())
                            {
                                CreateItemByCreatePoint(gg1.mPosx, gg1.mPosy);
                            }
                            else
                            {
                                gg1.SetGridStatus(eGameGridStatus.normal);
                            }
                        }
                        else
                        {
                            // A successful pull leaves this cell waiting for the incoming piece,
                            // so it stays out of the normal status.
                            bool HaveBeFill = BeFillMethod(i, j);
                            if (HaveBeFill)
                            {
                                break;
                            }
                            gg1.SetGridStatus(eGameGridStatus.normal);
                        }
                        break;
                    case eGameGridStatus.waiting:
                        // The status becomes ready before the fall attempt; if the piece moves on,
                        // MoveItemData sets this cell to ready again as the source.
                        if (gg1.mItemArrive)
                        {
                            gg1.SetGridStatus(eGameGridStatus.ready);

                            bool HaveFalled = FalMethod(i, j);
                            if (HaveFalled)
                            {
                                break;
                            }
                            //掉落没掉落起来就播放动画
                            else if (GetItemByPos(i, j) != null)
                            {
				                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound(22,8); 
                                // Landing snaps the piece to the exact cell position, plays its
                                // arrival animation and lets a gold piece on a gold exit leave the
                                // board.
                                gg1.mItem.MoveCtl.SetPosImmid(new Vector3(j * GridPosDistancs, i * GridPosDistancs, -1));
                                gg1.mItem.DoAnim();
                                DoItemArrive(i, j);
                            }
                        }
                        break;
                    case eGameGridStatus.normal:

                        break;
                    case eGameGridStatus.freeze:

                        break;
                }
                if (gg1.mGridStatus != eGameGridStatus.normal)
                {
                    AllNormal = false;
                }
            }
        }
        //格子处于正常状态超过0.2秒的时候则视为真的正常了 
        if (AllNormal)
        {
            // At 60 frames a second the 0.2 second threshold is crossed after about 13 all-normal
            // frames.
            tempTimeCount += Time.smoothDeltaTime;
        }
        else
        {
            tempTimeCount = 0;
        }
        if (AllNormal)
        {
            if (!AllGridNormal)
            {
                if (tempTimeCount > 0.2f)
                {
                    AllGridNormal = true;
                    // OnFirstTimeAllGridNormal may change mGameStatus, so the reshuffle check
                    // reads the status after it.
                    OnFirstTimeAllGridNormal();
                        //检查可能性 决定是否大随机
                    if (mGameStatus == eGameStatus.normal)
                    {
                        ScanAndRandom();
                    }
                    }
                }
        }
            
        else {
            {
                AllGridNormal = false;
            }
        }
        // Called on every frame that is not failed, settled or not.
        GameStatusLogic();
    }
	/// <summary>
	/// 重置Grid数据
	/// </summary>
	public void SetGridLogic ()
	{
		// Rearms the settle detection so OnFirstTimeAllGridNormal can run again, and sets mbRandom
		// so the next scan treats the board as having no move.
		AllGridNormal = false;
		tempTimeCount = 0f;
		mbRandom = true;
	}
    //############################掉落方式处理逻辑################################
    /// <summary>
    /// 偏移掉落计算
    /// </summary>
    private PosIntGame posBeside = new PosIntGame(0, 0);
    /// <summary>
    /// Scratch positions shared by every ItemCanBiasFall call and overwritten on each one.
    /// </summary>
    private PosIntGame posBiasDown = new PosIntGame(0, 0);
    private PosIntGame posDown = new PosIntGame(0, 0);
    private PosIntGame posTop = new PosIntGame(0, 0);
    private PosIntGame posBiasUp = new PosIntGame(0, 0);
    /// <summary>
    /// Whether the piece at (i, j) may slide diagonally down to the left (true) or right (false). A
    /// slide is allowed only when the side column will not refill that diagonal cell itself: a side
    /// cell that cannot drop allows it, a side cell holding a piece forbids it, and an empty side
    /// cell forbids it while something above can still supply it. Ropes on the path forbid it, the
    /// diagonal cell must accept a piece now, and the piece's own cell must not be waiting or
    /// frozen.
    /// </summary>
    private bool ItemCanBiasFall(int i, int j, bool trueLeft_falseRight)
    {
        posBeside.SetPos(i, j + (trueLeft_falseRight?- 1:1));
        posBiasDown.SetPos(i - 1, j + (trueLeft_falseRight ? -1 : 1));
        posDown.SetPos(i - 1, j);
        posTop.SetPos(i + 1, j);
        posBiasUp.SetPos(i + 1, j + (trueLeft_falseRight ? -1 : 1));

        // No side column or no row below means no slide.
        if (IndexOutofBound(posBeside.mX, posBeside.mY))
        {
            return false;
        }
        if (IndexOutofBound(posDown.mX, posDown.mY))
        {
            return false;
        }
        GameGrid gg1 = m_aGrids[posBeside.mX][posBeside.mY];
        GameGrid gg2 = m_aGrids[i][j];
        if (gg2.mGridStatus == eGameGridStatus.waiting || gg2.mGridStatus == eGameGridStatus.freeze)
        {
            return false;
        }
        //左右格子无法掉落
        bool ContinueFlag = false;
        if (!GridCanFallIgnoreStatus(posBeside.mX, posBeside.mY))
        {
            ContinueFlag = true;
        }
        //左右格子只能由于空或者可接口进入
        else
        {
            //有item 无所谓怎么偏移掉落
            if(GetItemByPos(posBeside.mX,posBeside.mY) != null)
            {
                return false;
            }
            //左右格子内容可以掉落
            //上方格子无法继续替换
            if (IndexOutofBound(posTop.mX, posTop.mY))
            {
                // On the top row, an empty side cell with a create point will be refilled there,
                // so the slide is refused.
                if (GridCanBeFillIgnoreStatus(posBeside.mX, posBeside.mY))
                {
                    return false;
                }
                ContinueFlag = true;
            }
            //左右格子可以被上层替换 
            else
            {
                // posBiasUp needs no bounds check here: its row equals posTop's, which is on the
                // board, and its column equals posBeside's.
                GameGrid gg3 = m_aGrids[posBiasUp.mX][posBiasUp.mY];
                GameGrid gg13 = m_aGrids[posTop.mX][posTop.mY];
                //左右接口斜上方的格子可以替换左右格子
                if (GridCanFallIgnoreStatus(posBiasUp.mX, posBiasUp.mY))
                {
                    if (GridCanBeFillIgnoreStatus(posBiasUp.mX, posBiasUp.mY))
                    {
                        return false;
                    }
                    //左右格子上层格子可以替换当前格子
                    if (GridCanBeFillIgnoreStatus(posBiasUp.mX, posBiasUp.mY))
                    {
                        return false;
                    }

                    // When the cell above the side column can drop but is empty, the slide is
                    // allowed only while the side cell, the cell above (i, j) and the cell above
                    // the side are all normal, so nothing is about to arrive.
                    if (gg1.mGridStatus == eGameGridStatus.normal && gg13.mGridStatus == eGameGridStatus.normal && gg3.mGridStatus == eGameGridStatus.normal)
                    {
                        ContinueFlag = true;
                    }
                }
                //左右格子无法被 斜上层格子替换 则自己也不会被替换
                //判断上方调落格子是否可以掉落到左右格子
                else
                {
                    //应对绳子
                    if (HaveBiasFallObstancle(posTop.mX,posTop.mY,trueLeft_falseRight))
                    {
                        ContinueFlag = true;
                    }
                    else if (GridCanFallIgnoreStatus(posTop.mX, posTop.mY))
                    {
                        //上方可以替换左右格子
                        if (GridCanBeFillIgnoreStatus(posTop.mX, posTop.mY))
                        {
                            return false;
                        }
                        ContinueFlag = true;
                    }
                    else
                    {
                        ContinueFlag = true;
                    }
                }
            }
        }
        // HaveBiasFallObstancle reads the row below and the side column without checks; the bounds
        // checks at the top of this method cover both.
        if(HaveBiasFallObstancle(i, j, trueLeft_falseRight))
        {
            return false;
        }
        if (ContinueFlag && GridCanBeFalled(posBiasDown.mX, posBiasDown.mY))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 是否拥有产生源头
    /// </summary>
    /// <param name="col"></param>
    /// <returns></returns>
    bool HasCreatePoint(int col)
    {
        // Whether the top cell of a column has a create point.
        return m_aGrids[tableRow - 1][col].m_dSpecialItems.ContainsKey(eSpecailItem.createpoint);
    }
    //判断某个点是否有 绳子产生的偏掉落障碍物
    bool HaveBiasFallObstancle(int i, int j, bool trueLeft_falseRight)
    {
        // Checks four rope patterns that close the diagonal path from (i, j) to the cell below on
        // the given side. gg1 is this cell, gg2 the one below, gg3 the side cell, gg4 the cell
        // below the side. Nothing is bounds-checked, so the cell must be above row 0 and the side
        // column must exist.
        GameGrid gg1 = m_aGrids[i][j];
        GameGrid gg2 = m_aGrids[i - 1][j];
        GameGrid gg3 = m_aGrids[i][j + (trueLeft_falseRight ? - 1 : 1)];
        GameGrid gg4 = m_aGrids[i - 1][j + (trueLeft_falseRight ? - 1 : 1)];
        eSpecailItem tl = (trueLeft_falseRight ? eSpecailItem.rope_left: eSpecailItem.rope_right);
		eSpecailItem tr = (trueLeft_falseRight ? eSpecailItem.rope_left: eSpecailItem.rope_right);
        eSpecailItem bl = (trueLeft_falseRight ? eSpecailItem.rope_right: eSpecailItem.rope_left);
		eSpecailItem br = (trueLeft_falseRight ? eSpecailItem.rope_right: eSpecailItem.rope_left);
        // First pattern: a vertical wall between this column and the side column on both rows (tl
        // equals tr and bl equals br here).
        if ((gg1.haveSpecial(tl) || gg3.haveSpecial(bl)) && (gg2.haveSpecial(tr) || gg4.haveSpecial(br)))
        {
            return true;
        }

        // Second pattern: a horizontal wall under both this cell and the side cell.
        if ((gg1.haveSpecial(eSpecailItem.rope_down) || gg2.haveSpecial(eSpecailItem.rope_top)) && (gg4.haveSpecial(eSpecailItem.rope_top) || gg3.haveSpecial(eSpecailItem.rope_down)))
        {
            return true;
        }

        tl = eSpecailItem.rope_down;
        tr = eSpecailItem.rope_top;
        eSpecailItem bt = (trueLeft_falseRight ? eSpecailItem.rope_left: eSpecailItem.rope_right);
        bl = (trueLeft_falseRight ? eSpecailItem.rope_right: eSpecailItem.rope_left);
        // Third pattern: a corner around this cell, a wall on its side edge together with a wall
        // under it.
        if ((gg1.haveSpecial(bt) || gg3.haveSpecial(bl)) && (gg1.haveSpecial(tl) || gg2.haveSpecial(tr)))
        {
            return true;
        }
		tl = eSpecailItem.rope_top;
		br = eSpecailItem.rope_down;
        bt = (trueLeft_falseRight ? eSpecailItem.rope_right: eSpecailItem.rope_left);
        tr = (trueLeft_falseRight ? eSpecailItem.rope_left: eSpecailItem.rope_right);
        // Fourth pattern: a corner around the diagonal target, a wall between it and the cell
        // below (i, j) together with a wall above it.
        if ((gg4.haveSpecial(bt) || gg2.haveSpecial(tr)) && (gg4.haveSpecial(tl) || gg3.haveSpecial(br)))
        {
            return true;
        }
        return false;
    }
    #endregion
	/// <summary>
	/// 显示可能消除
	/// </summary>
    public void ShowPotentialClear()
    {
        // Hint for the first possible move, scanning each cell's swap with the cell above and the
        // cell to the right. The probe leaves the pieces exchanged while the listed pieces
        // animate, so GetItemByPos returns the pieces that would form the line, including the one
        // that moves in; SwapData then undoes the probe before returning. Nothing happens if no
        // move exists.
        List<PosIntGame> lpoint = new List<PosIntGame>();
		for (int i = 0; i < tableRow; i++)
		{
			for (int j = 0; j < tableCol; j++)
			{
                // CanBeSwap returns -1 past the last row or column, so the edges need no separate
                // check.
                if (CanBeSwap(i, j, i + 1, j) == 1)
                {
                    lpoint = SwapDataAndGetClearList(i, j, i + 1, j);
                    if (lpoint.Count > 0)
                    {
                        for (int z = 0; z < lpoint.Count; z++)
                        {
                            GameItem gi =  GetItemByPos(lpoint[z].mX, lpoint[z].mY);
                            if (gi != null)
                            {
                                gi.DoAnim();
                            }
                        }
                        SwapData(i, j, i + 1, j);
						Singleton<PlaySoundManager>.Instance.PlaySound(47,8);
                        return;
                    }
                    SwapData(i, j, i + 1, j);
                }
                if (CanBeSwap(i, j, i, j + 1) == 1)
                {
                    lpoint = SwapDataAndGetClearList(i, j, i, j + 1);
                    if (lpoint.Count > 0)
                    {
                        for (int z = 0; z < lpoint.Count; z++)
                        {
                            GameItem gi = GetItemByPos(lpoint[z].mX, lpoint[z].mY);
                            if (gi != null)
                            {
                                gi.DoAnim();
                            }
                        }
                        SwapData(i, j, i, j + 1);
						Singleton<PlaySoundManager>.Instance.PlaySound(47,8);
                       return;
                    }
                    SwapData(i, j, i, j + 1);
                }

			}
		}
    }
	/// <summary>
	/// 获取可消除项目列表
	/// </summary>
	/// <returns>可消除项目列表</returns>
	public List<PosIntGame> GetPotentialClearList()
    {
        // Same scan as ShowPotentialClear, but the probe is undone at once and the points are
        // remapped to current positions: for a swap of (2, 3) with (3, 3), a point at (3, 3)
        // becomes (2, 3) and one at (2, 3) becomes (3, 3), so the list names the pieces to move.
        // Returns null when no move exists.
        List<PosIntGame> lpoint = new List<PosIntGame>();
        for (int i = 0; i < tableRow; i++)
        {
            for (int j = 0; j < tableCol; j++)
            {
                if (CanBeSwap(i, j, i + 1, j) == 1)
                {
                    lpoint = SwapDataAndGetClearList(i, j, i + 1, j);
                    SwapData(i, j, i + 1, j);
                    if (lpoint.Count > 0)
                    {
                        for (int z = 0; z < lpoint.Count; z++)
                        {
                            PosIntGame ppg = lpoint[z];
                            if (ppg.mX == i + 1 && ppg.mY == j)
                            {
                                ppg.mX = i;
                            }
                            else if (ppg.mX == i && ppg.mY == j)
                            {
                                ppg.mX = i + 1;
                            }
                            lpoint[z] = ppg;
                        }
                        return lpoint;
                    }
                }
                if (CanBeSwap(i, j, i, j + 1) == 1)
                {
                    lpoint = SwapDataAndGetClearList(i, j, i, j + 1);
                    SwapData(i, j, i, j + 1);
                    //保证并非从当前地点移动到左侧方格
                    if (lpoint.Count > 0)
                    {
                        for (int z = 0; z < lpoint.Count; z++)
                        {
                            PosIntGame ppg = lpoint[z];
                            if (ppg.mX == i && ppg.mY == j + 1)
                            {
                                ppg.mY = j;
                            }
                            else if (ppg.mX == i && ppg.mY == j)
                            {
                                ppg.mY = j + 1;
                            }
                            lpoint[z] = ppg;
                        }
                        return lpoint;
                    }
                }
            }
        }
        return null;
    }
	
	/// <summary>
	/// 当前棋盘可能可以消除？
	/// </summary>
	/// <returns> 当前棋盘可能可以消除则true ，反之则false</returns>
    public bool HavePotentialClear()
    {
        // Refreshes l_CanBeClear as a side effect, substituting an empty list for null.
        l_CanBeClear = GetPotentialClearList() ?? new List<PosIntGame>();
        return l_CanBeClear.Count > 0;
    }
	/// <summary>
	/// 跳关
	/// </summary>
	/// <param name="realjump">是否真的需要跳转场景</param>
	/// <param name="level">关数</param>
    public void JumpLevel(bool realjump, int level)
    {
        // Reloads the current scene in both cases. A real jump stores the target level id, the
        // current id plus level, and clears the offset; otherwise level is added to
        // MainGameManager.leveloffset.
        if (realjump)
        {
            MainGameManager.leveloffset = 0;
            int llevelx = PlayerInfo.GetInstence().CurLevelInfo.LevelID;
            PlayerInfo.GetInstence().SetCurLevel(llevelx + level);
            Application.LoadLevel(Application.loadedLevel);
        }
        else
        {
            MainGameManager.leveloffset += level;
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    public void SmartT1(int i, int j)
    {
        // Hammer prop: hits snow first, else poison, else destroys a non-gold piece with its own
        // blast. In each case the prop is cleared and the hammer event raised; a cell with none of
        // these, or holding gold, leaves the prop active.
        GameGrid gg = m_aGrids[i][j];
        if (HaveThisSpecialItem(i, j, eSpecailItem.snowBlock))
        {
            SmartAnimation(i, j, 37, 10, 100,Quaternion.identity);
            gg.m_dSpecialItems[eSpecailItem.snowBlock].OnIndirictClear(1,eItemDesKind.Normal);
            int resid = 0;

            // Same effect choice as OnGridDes, from the snow's mValue after the hit.
            switch (gg.m_dSpecialItems[eSpecailItem.snowBlock].mValue + 1)
            {
                case 1:
                    resid = 27;
                    break;
                case 2:
                    resid = 27;
                    break;
                case 3:
                    resid = 28;
                    break;
                case 4:
                    resid = 28;
                    break;
            }
            PlayEffectInGame(i, j, resid, 10, 0, Quaternion.identity);
            SetPropStatus(eMainGamePropStatus.none);
			isUsedPropsHammer();
        }
        else if (HaveThisSpecialItem(i, j, eSpecailItem.poison))
        {
            SmartAnimation(i, j, 37, 10, 100, Quaternion.identity);
            gg.m_dSpecialItems[eSpecailItem.poison].OnIndirictClear(1, eItemDesKind.Normal);
            SetPropStatus(eMainGamePropStatus.none);
			isUsedPropsHammer();
        }
        else
        {
            GameItem gi = GetItemByPos(i, j);
            if (gi != null && gi.mItemStatus != eItemStatus.Gold)
            {
                SmartAnimation(i, j, 37, 10, 100, Quaternion.identity);
                DestroyItem(i, j, 0, gi.mKind, eItemDesKind.Normal);
                SetPropStatus(eMainGamePropStatus.none);
				isUsedPropsHammer();
            }
        }
    }
	/// <summary>
	/// 显示智能粉碎动画
	/// </summary>
	/// <param name="posx"></param>
	/// <param name="posy"></param>
	/// <param name="effID"></param>
	/// <param name="destime"></param>
	/// <param name="offz"></param>
	/// <param name="rot"></param>
	private void SmartAnimation(int posx, int posy, int effID, float destime, float offz, Quaternion rot)
    {
		// destime is overwritten, so the effect is destroyed after 20 seconds.
		Singleton<PlaySoundManager>.Instance.PlaySound (146, 8);
        destime = 20;
        GameObject go = Singleton<GameEffectMgr>.Instance.GetEffectObj(effID);
        go.transform.parent = Root.transform;
        go.transform.localPosition = m_aGrids[posx][posy].transform.localPosition + Vector3.back * offz;
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = rot;
        Destroy(go, destime);
    }
	/// <summary>
	/// 设置格子上棋子的状态
	/// </summary>
	/// <param name="i">格子的x坐标</param>
	/// <param name="j">格子的y坐标</param>
	/// <param name="stus">设置的状态</param>
    public void SetItemStatus(int i, int j, eItemStatus stus)
    {
        // Applies a prop status to a coloured Normal piece only; any other piece leaves the prop
        // active. The cell must hold a piece. On success touch is locked for 0.3 seconds and the
        // magic event is raised, for the colour-clear prop as well.
        GameItem gi = GetItemByPos(i, j);
        if (gi.mKind != eItemKind.kNone && gi.mItemStatus == eItemStatus.Normal)
        {
            MagicAnimation(m_aGrids[i][j].transform.position, 38);
            gi.SetStatus(stus);
            SetPropStatus(eMainGamePropStatus.none);
            CanBeTouch = false;
            DelayCantouch(0.3f);
			isUsedPropsMagic();
        }
    }
	/// <summary>
	/// 同色消除动画
	/// </summary>
	/// <param name="tra">显示出来的位置</param>
	/// <param name="effID">效果的模型ID</param>
    private void MagicAnimation(Vector3 tra, int effID)
    {
		// Places the effect 100 units along -z from the given world position and removes it after
		// ten seconds.
		Singleton<PlaySoundManager>.Instance.PlaySound (148, 8);
        GameObject go = Singleton<GameEffectMgr>.Instance.GetEffectObj(effID);
        go.transform.position = tra + Vector3.back * 100;
        Debug.Log(go.transform.position);
        Destroy(go, 10);
    }
}
