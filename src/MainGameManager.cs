/*
 * Runs one level of a grid-matching game. Start subscribes to MatchGameManager's item events, and
 * GameInit loads the level record and board and builds a LevelInfo whose win conditions hold
 * collection progress. GameDialog then sets the status to dialog or tip, and GameTipDestroy sets
 * it to tempprop, which Update polls to drive start-of-game props. GameEndPropUse sets GameInitOk,
 * and from then on Update runs the grid logic and the time countdown every frame. The item
 * callbacks add score and advance collection counters, and the static events OnAddScoce,
 * OnCheckDesItem and OnStepChange broadcast score gains, remaining target counts and remaining
 * steps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZendeLix;

/// <summary>
/// One group of cells to clear, anchored at posx/posy, with the item kind and special status that
/// the clear uses.
/// </summary>
public class Match
{
	public int posx;
	public int posy;

	/// <summary>
	/// The anchor cell is always the first entry, added by both constructors.
	/// </summary>
	public List<PosIntGame> mlpoints;

	public eItemKind ClearKind;
	public eItemStatus ClearStatus;
	// create a match list
	public Match(int x, int y, eItemKind kind,eItemStatus sta)
	{
		posx = x;
		posy = y;

		mlpoints = new List<PosIntGame>();
		mlpoints.Add(new PosIntGame(x, y));

		ClearKind = kind;
		ClearStatus = sta;
		
	}

	// create a match list
	public Match(int x, int y , int offx , int offy, eItemKind kind)
	{
		posx = x;
		posy = y;

		mlpoints = new List<PosIntGame>();
		mlpoints.Add(new PosIntGame(x, y));
		
		ClearKind = kind;

		for (int i = 0; i < offx; i++)
		{
			mlpoints.Add(new PosIntGame(x + i, y));
		}

		for (int i = 0; i < offy; i++)
		{
			mlpoints.Add(new PosIntGame(x, y + i));
		}
		// This constructor takes no status, so the group is treated as a plain (Normal) clear.
		ClearStatus = eItemStatus.Normal;

	}

	/// <summary>
	/// add a new point
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	public void AddApoint(int x , int y)
	{
		mlpoints.Add(new PosIntGame(x,y));
	}


}




/// <summary>
/// Records one special clear: the cell it starts from, its status, and the item kind that a colour
/// clear targets.
/// </summary>
public class SpecialClear
{
	public eItemStatus mItemStatus;
	public eItemKind mItemKind; //color clear used
	public PosIntGame mItemPos;
	public SpecialClear(int posx, int posy, eItemKind itemKind, eItemStatus itemStatus)
	{
		mItemPos = new PosIntGame(posx, posy);
		mItemKind = itemKind;
		mItemStatus = itemStatus;
	}
}

/// <summary>
/// Progress toward one goal: every update in this file caps mCurVelue with Mathf.Min, so it never
/// exceeds mWinValue.
/// </summary>
public class LevelWinCondition
{
	public int mWinValue;
	public int mCurVelue;

	public eLevelWinCondition mCodition;
	public LevelWinCondition(eLevelWinCondition kind ,  int needCount)
	{
		mCodition   = kind;
		mWinValue   = needCount;
		mCurVelue   = 0;

	}
}
/// <summary>
/// Per-level state built from one ModelLevelInfo record: lose mode and remaining budget, win
/// conditions, star thresholds and running score.
/// </summary>
public class LevelInfo
{
	public int mLevelID ;
	public int mLevelShowID;
	public elevelLoseKind	mLoseKind;
	public int				mLevelLosevalue;
	public int				m_countLevelLosevalue;
	public int				mCountGold;

	/// <summary>
	/// Only goals whose count in the record is nonzero get an entry, so ContainsKey checks
	/// elsewhere mean "this level has that goal".
	/// </summary>
	public Dictionary<eLevelWinCondition, LevelWinCondition> m_lWinconditions = new Dictionary<eLevelWinCondition,LevelWinCondition >();
	
	public int mScoreStar1;
	public int mScoreStar2;
	public int mScoreStar3;
	public int m_CountScore;
	public LevelInfo(ModelLevelInfo mlevelinfo)
	{
		mLevelID			= mlevelinfo.ID;
		mLevelShowID		= mlevelinfo.LevelID;
		mLoseKind			= (elevelLoseKind)mlevelinfo.Lose;
		mLevelLosevalue		= mlevelinfo.Lose_Num;
		// m_countLevelLosevalue is the remaining steps or seconds, counted down from the record's
		// Lose_Num; mLevelLosevalue keeps the starting value.
		m_countLevelLosevalue		= mLevelLosevalue ;

		// add condition
		if(mlevelinfo.Num_c1 != 0)
				m_lWinconditions.Add(eLevelWinCondition.collect_c1,new LevelWinCondition(eLevelWinCondition.collect_c1,mlevelinfo.Num_c1));

		if(mlevelinfo.Num_c2 != 0)
				m_lWinconditions.Add(eLevelWinCondition.collect_c2,new LevelWinCondition(eLevelWinCondition.collect_c2,mlevelinfo.Num_c2));
					
		if(mlevelinfo.Num_c3 != 0)
				m_lWinconditions.Add(eLevelWinCondition.collect_c3,new LevelWinCondition(eLevelWinCondition.collect_c3,mlevelinfo.Num_c3));
					
		if(mlevelinfo.Num_c4 != 0)
				m_lWinconditions.Add(eLevelWinCondition.collect_c4,new LevelWinCondition(eLevelWinCondition.collect_c4,mlevelinfo.Num_c4));
		
		if(mlevelinfo.Num_c5 != 0)
				m_lWinconditions.Add(eLevelWinCondition.collect_c5,new LevelWinCondition(eLevelWinCondition.collect_c5,mlevelinfo.Num_c5));
					
		if(mlevelinfo.Num_c6 != 0)
				m_lWinconditions.Add(eLevelWinCondition.collect_c6,new LevelWinCondition(eLevelWinCondition.collect_c6,mlevelinfo.Num_c6));
				
		if(mlevelinfo.Num_Five != 0)			
				m_lWinconditions.Add(eLevelWinCondition.collect_Five,new LevelWinCondition(eLevelWinCondition.collect_Five,mlevelinfo.Num_Five));
	
		if(mlevelinfo.Num_gold != 0)
				m_lWinconditions.Add(eLevelWinCondition.collect_gold,new LevelWinCondition(eLevelWinCondition.collect_gold,mlevelinfo.Num_gold));
					
		if(mlevelinfo.Num_HV != 0)		
				m_lWinconditions.Add(eLevelWinCondition.collect_HV,new LevelWinCondition(eLevelWinCondition.collect_HV,mlevelinfo.Num_HV));
		
		if(mlevelinfo.Num_TL != 0)		
				m_lWinconditions.Add(eLevelWinCondition.collect_TL,new LevelWinCondition(eLevelWinCondition.collect_TL,mlevelinfo.Num_TL));

		if(mlevelinfo.Num_ice != 0)		
				m_lWinconditions.Add(eLevelWinCondition.collect_ice,new LevelWinCondition(eLevelWinCondition.collect_ice,mlevelinfo.Num_ice));
		if(mlevelinfo.Num_snow != 0)		
				m_lWinconditions.Add(eLevelWinCondition.collect_snow,new LevelWinCondition(eLevelWinCondition.collect_snow,mlevelinfo.Num_snow));
				
		// mScoreStar1 is also the minimum score needed to win in CheckGameWinOrLose, while
		// GameFinishi only compares against star 2 and star 3.
		mScoreStar1		= mlevelinfo.Scores1;
		mScoreStar2		= mlevelinfo.Scores2;
		mScoreStar3		= mlevelinfo.Scores3;

		m_CountScore	= 0;
		mCountGold		= 0;
	} 
}
public class MainGameManager : MonoBehaviour {
	public delegate void dAddScore(int score , Vector3 pos ,int style);
	public delegate void dCheckDesItem(eLevelWinCondition con , int value);
	public delegate void dStepChange(int step);
	public static event dAddScore OnAddScoce;
	public static event dCheckDesItem OnCheckDesItem;
	public static event dStepChange OnStepChange;
	/// <summary>
	/// Static flag set once the defeat screen has been shown, so CheckGameWinOrLose triggers
	/// DefeatFuzzy only one time.
	/// </summary>
	public static bool BPShowe = false;
	public  static int debugCount;
	public static MainGameManager instance;

	public	bool GameInitOk = false;
	public TableFreeze mFreezeCtl;
	public MatchGameManager MatchManager;

	public LevelInfo curLevelinfo ;
	/// <summary>
	/// Added to the player's current level id in GameInit before the level record is looked up.
	/// </summary>
	public static int leveloffset  = 0;
	
	/// <summary>
	/// Destroyed items counted per kind, kNone included.
	/// </summary>
	public Dictionary<eItemKind, int> d_DestroyItems = new Dictionary<eItemKind,int>();
	/// <summary>
	/// Wiped items counted per special status, Normal included.
	/// </summary>
	public Dictionary<eItemStatus, int> d_CreateSpecials = new Dictionary<eItemStatus,int>();
	public float GameTimeSacle = 1f;
	
	public float CreateItemTime = 0.1f;


	public static List<ModelItemTexture> m_lItexnamTable;
	
	private string levelDatapath = "L_0";
	
	private Vector2 scrollViewVector = Vector2.zero;
	private Vector2 scrollViewVector2 = Vector2.zero;
	private string leveltext = "0";
	
	int halfsx = Screen.width / 2;
	
	int halfsy = Screen.height / 2;	

	float counttime;
	bool showbox;

	/// <summary>
	/// MatchManager must be fetched before GameInit, because GameInit calls MatchManager.LoadAssets
	/// and InitTableBydata.
	/// </summary>
	void Start()
	{
		// init event
		MatchManager = gameObject.GetComponent<MatchGameManager>();
		MatchManager.OnItemCreate += OnItemCreate;
		MatchManager.OnItemDestroy += OnItemDestroy;
		MatchManager.OnItemWipe += OnItemWipe;
		MatchManager.OnSpecialItemDestroy += OnSpecialItemDestroy;
		
		GameInit();
		GameDialog();
		
		// tip item 
		MainGameManager.OnStepChange += TipClickItem;
		
	}
	
	/// <summary>
	/// Each step change restarts the idle countdown, so the hint in TipItem appears only after a
	/// pause with no moves.
	/// </summary>
	void TipClickItem(int step)
	{
		ResetTipTime = true;
	}
	/// <summary>
	/// OnStepChange is static, so this handler must be removed here or the event would keep calling
	/// into a destroyed object.
	/// </summary>
	void OnDestroy()
	{
		MatchManager.OnItemCreate -= OnItemCreate;
		MatchManager.OnItemDestroy -= OnItemDestroy;
		MatchManager.OnItemWipe -= OnItemWipe;
		MatchManager.OnSpecialItemDestroy -= OnSpecialItemDestroy;
		MainGameManager.OnStepChange -= TipClickItem;
		
	}
	
	/// <summary>
	/// The total gains the value returned by GameRoleCtrl.GetScore, while the floating text and
	/// OnAddScoce get the raw score; addtext is cleared, so the text shows only the number.
	/// </summary>
	public void AddScore(Vector3 pos, int score, int style, string addtext)
	{
		addtext = string.Empty;
		int roleScore = 0;
		roleScore = GameRoleCtrl.Instance.GetScore(score);
		curLevelinfo.m_CountScore += roleScore;
		GameUICtl.incstance.SetFloatingText(pos + Vector3.up * 15, 80f, 1f, score + addtext, 0.1f);
		if (OnAddScoce != null)
		{
			OnAddScoce(score, pos, style);
		}
	}
	
	/// <summary>
	/// Scores a destroyed blocker and advances its goal. Ice and snow score only when the level has
	/// the matching collect goal.
	/// </summary>
	public  void OnSpecialItemDestroy(eSpecailItem kind, int row, int col,eItemDesKind edeskind)
	{
		Vector3 pos = MatchManager.m_aGrids[row][col].transform.position;
		switch (kind)
		{
		case eSpecailItem.iceBlock:
			{
				eLevelWinCondition c = eLevelWinCondition.collect_ice;
				if (curLevelinfo.m_lWinconditions.ContainsKey(c))
				{
					int v = curLevelinfo.m_lWinconditions[c].mCurVelue;
					curLevelinfo.m_lWinconditions[c].mCurVelue = Mathf.Min(curLevelinfo.m_lWinconditions[c].mWinValue, v + 1);

					// The bonus grows with the wipe count of the current round: at count 2 it is
					// 1000 * 3 = 3000.
					AddScore(pos, 1000 *(MatchManager.WipeCountInCurrRound + 1), 1, string.Empty);
						// The callback reads the counters when the item reaches its target, so the
						// remaining count it reports includes any increments made meanwhile.
						MatchManager.ItemGoToTarget(row, col, c , ()=>{
							if(OnCheckDesItem != null)
							{
							OnCheckDesItem(c, curLevelinfo.m_lWinconditions[c].mWinValue - curLevelinfo.m_lWinconditions[c].mCurVelue);
							}
						});
				}
			}
			break;
		case eSpecailItem.snowBlock:
			eLevelWinCondition c1 = eLevelWinCondition.collect_snow;
			if (curLevelinfo.m_lWinconditions.ContainsKey(c1))
			{
				int v1 = curLevelinfo.m_lWinconditions[c1].mCurVelue;

				AddScore(pos, 120, 1,  string.Empty);
				curLevelinfo.m_lWinconditions[c1].mCurVelue = Mathf.Min(curLevelinfo.m_lWinconditions[c1].mWinValue, v1 + 1);
					MatchManager.ItemGoToTarget(row, col, c1 , ()=>{
							if(OnCheckDesItem != null)
							{
							OnCheckDesItem(c1, curLevelinfo.m_lWinconditions[c1].mWinValue - curLevelinfo.m_lWinconditions[c1].mCurVelue);
							}
						});
			}
			break;
		case eSpecailItem.cirrus:
		case eSpecailItem.poison:
			// Cirrus and poison score by how they were destroyed, from 120 for a plain match up to
			// 720 for SpecialCC; they advance no goal.
			if(edeskind == eItemDesKind.kNone)
				{
				AddScore(pos, 120, 1, string.Empty);
				}
				else if(edeskind == eItemDesKind.HorizontalClear || edeskind == eItemDesKind.VerticalClear)
				{
				AddScore(pos, 180, 1, string.Empty);
				}
				else if(edeskind == eItemDesKind.TLClear)
				{
				AddScore(pos, 300, 1,string.Empty);
				}
				else if(edeskind == eItemDesKind.SpecialHVHV)
				{
				AddScore(pos, 360, 1, string.Empty);
				}
				else if(edeskind == eItemDesKind.SpecialTLHV )
				{
				AddScore(pos, 420, 1, string.Empty);
				}
				else if(edeskind == eItemDesKind.SpecialTLTL )
				{
				AddScore(pos, 480 , 1, string.Empty);
				}
				else if(edeskind == eItemDesKind.SpecialCC )
				{
				AddScore(pos, 720, 1,string.Empty);
				}
				else if( edeskind == eItemDesKind.ColorClear)
				{
				AddScore(pos, 360, 1, string.Empty);
				}
			
			break;
		}
	}
	
	/// <summary>
	/// Counts the destroyed item, advances the collect goal for its kind, and scores it by its own
	/// status or, for Normal items, by how it was destroyed.
	/// </summary>
	public  void OnItemDestroy(eItemKind ikind, eItemStatus istaus, int row, int col,eItemDesKind edeskind)
	{
		if (d_DestroyItems.ContainsKey(ikind))
		{
			d_DestroyItems[ikind]++;
		}
		else
		{
			d_DestroyItems[ikind] = 1;
		}
		
		if (ikind != eItemKind.kNone)
		{
			// The item kind is cast straight to a win condition, so the numeric values of the two
			// enums must line up for each collectible kind.
			eLevelWinCondition c = (eLevelWinCondition)ikind;
			if (curLevelinfo.m_lWinconditions.ContainsKey(c))
			{
				int v = curLevelinfo.m_lWinconditions[c].mCurVelue;
				int maxvalue = curLevelinfo.m_lWinconditions[c].mWinValue;
				curLevelinfo.m_lWinconditions[c].mCurVelue = Mathf.Min(curLevelinfo.m_lWinconditions[c].mWinValue, v + 1);
				// The fly-to-target animation plays only while the goal is still open: with goal 5
				// and progress already 5, v + 1 = 6 exceeds 5 and nothing flies.
				if (v + 1 <= maxvalue)
					MatchManager.ItemGoToTarget(row, col, c , ()=>{
							if(OnCheckDesItem != null)
							{
							OnCheckDesItem(c, curLevelinfo.m_lWinconditions[c].mWinValue - curLevelinfo.m_lWinconditions[c].mCurVelue);
							}
						});
				
			}
		}
		// Gold counts only for cells with no item kind, and is worth 10000; the "glod!" text is
		// discarded by AddScore.
		if (istaus == eItemStatus.Gold && ikind == eItemKind.kNone)
		{
			eLevelWinCondition c = eLevelWinCondition.collect_gold;
			if (curLevelinfo.m_lWinconditions.ContainsKey(c))
			{
				int v = curLevelinfo.m_lWinconditions[c].mCurVelue;
				curLevelinfo.m_lWinconditions[c].mCurVelue = Mathf.Min(curLevelinfo.m_lWinconditions[c].mWinValue, v + 1);
				AddScore(MatchManager.m_aGrids[row][col].transform.position, 10000, 1, "glod!");
				MatchManager.ItemGoToTarget(row, col, c , ()=>{
							if(OnCheckDesItem != null)
							{
							OnCheckDesItem(c, curLevelinfo.m_lWinconditions[c].mWinValue - curLevelinfo.m_lWinconditions[c].mCurVelue);
							}
						});
			}
		}
		
		// The grid is indexed row first, then column.
		Vector3 pos = MatchManager.m_aGrids[row][col].transform.position;
		if (istaus == eItemStatus.HorizontalClear || istaus == eItemStatus.VerticalClear)
		{
			AddScore(pos, 230, 1,string.Empty);
		}
		else if (istaus == eItemStatus.TLClear)
		{
			AddScore(pos, 280, 1,string.Empty);
		}
		else if (istaus == eItemStatus.ColorClear)
		{
			AddScore(pos, 350, 1,string.Empty);
		}
		else if (istaus == eItemStatus.Normal)
		{
			if(edeskind == eItemDesKind.kNone)
			{
				// A plain match scales with the round's wipe count: 10 at count 0, 30 at count 2.
				AddScore(pos, 10 * (MatchManager.WipeCountInCurrRound + 1), 1,string.Empty);
			}
			else if(edeskind == eItemDesKind.HorizontalClear || edeskind == eItemDesKind.VerticalClear)
			{
				AddScore(pos, 15, 1,string.Empty);
			}
			else if(edeskind == eItemDesKind.TLClear)
			{
				AddScore(pos, 25, 1, string.Empty);
			}
			else if(edeskind == eItemDesKind.SpecialHVHV)
			{
				AddScore(pos, 30 , 1, string.Empty);
			}
			else if(edeskind == eItemDesKind.SpecialTLHV )
			{
				// In this branch and the next two, the style argument equals the score value.
				AddScore(pos, 35, 35, string.Empty);
			}
			else if(edeskind == eItemDesKind.SpecialTLTL )
			{
				AddScore(pos, 40, 40, string.Empty);
			}
			else if(edeskind == eItemDesKind.SpecialCC )
			{
				AddScore(pos, 60, 60,string.Empty);
			}
			else if( edeskind == eItemDesKind.ColorClear)
			{
				AddScore(pos, 30 , 1, string.Empty);
			}
			
		}
	}
	
	public  void OnItemCreate(eItemKind ikind, eItemStatus istaus, int row, int col)
	{
	}
	
	/// <summary>
	/// Counts a wiped special item and advances the matching "create special" goal. Horizontal and
	/// vertical clears both feed collect_HV.
	/// </summary>
	public  void OnItemWipe(eItemKind ikind, eItemStatus istaus, int row, int col)
	{
		if (d_CreateSpecials.ContainsKey(istaus))
		{
			d_CreateSpecials[istaus]++;
		}
		else
		{
			d_CreateSpecials[istaus] = 1;
		}
		
		if (istaus != eItemStatus.Normal)
		{
			eLevelWinCondition kind = eLevelWinCondition.wrong;
			switch (istaus)
			{
			case eItemStatus.ColorClear:
				kind = eLevelWinCondition.collect_Five;
				break;
			case eItemStatus.HorizontalClear:
				kind = eLevelWinCondition.collect_HV;
				break;
			case eItemStatus.TLClear:
				kind =  eLevelWinCondition.collect_TL;
				break;
			case eItemStatus.VerticalClear:
				kind = eLevelWinCondition.collect_HV;
				break;
			}
			
			// Statuses not mapped above leave kind as wrong, which LevelInfo never adds, so those
			// statuses change no goal.
			if (curLevelinfo.m_lWinconditions.ContainsKey(kind))
			{
				int v = curLevelinfo.m_lWinconditions[kind].mCurVelue;
				curLevelinfo.m_lWinconditions[kind].mCurVelue = Mathf.Min(curLevelinfo.m_lWinconditions[kind].mWinValue, v + 1);
			}
			
			
		}

		// Unlike item destruction, this path awards a small fixed score and plays no fly animation
		// or OnCheckDesItem callback.
		Vector3 pos = MatchManager.m_aGrids[row][col].transform.position;
		if (istaus == eItemStatus.HorizontalClear || istaus == eItemStatus.VerticalClear)
		{
			AddScore(pos , 10 , 1,string.Empty);
		}
		else if (istaus == eItemStatus.TLClear)
		{
			AddScore(pos , 20 , 1,string.Empty);
		}
		else if (istaus == eItemStatus.ColorClear)
		{
			AddScore(pos , 50 , 1,string.Empty); 
		}
		
	}
	public void GameIsOk()
	{
		// Starts GameFinishi with false as the win flag.
		StartCoroutine(GameFinishi(false));
	}
	
	/// <summary>
	/// WaitForSeconds follows Time.timeScale, which Update sets from GameTimeSacle. Stars: with
	/// star2 = 5000 and star3 = 9000, a score of 6000 gives 2 stars, and anything below star2 gives
	/// 1.
	/// </summary>
	public IEnumerator GameFinishi(bool win)
	{
		Debug.Log("game finishi" + win);
		yield return new WaitForSeconds(0.8f);
		int score = this.curLevelinfo.m_CountScore;
		int star = 1;
		if (score >= this.curLevelinfo.mScoreStar3)
		{
			star = 3;
		}
		else if (score >= this.curLevelinfo.mScoreStar2)
		{
			star = 2;
		}
		
		PlayerInfo.GetInstence().OnFinishOneLevel(win, star, score);
	}

	
	/// <summary>
	/// Acts only in step mode. A win needs every goal reached and the score at or above
	/// mScoreStar1; with no goals, only the score is checked.
	/// </summary>
	public void CheckGameWinOrLose()
	{
		if (curLevelinfo.mLoseKind == elevelLoseKind.steps)
		{
			bool iswin = true;
			foreach (eLevelWinCondition v in curLevelinfo.m_lWinconditions.Keys)
			{
				LevelWinCondition c = curLevelinfo.m_lWinconditions[v];
				if (c.mCurVelue < c.mWinValue)
					iswin = false;
				
			}
			
			if (curLevelinfo.m_CountScore < curLevelinfo.mScoreStar1)
			{
				iswin = false;
			}
			
			// check
			if (iswin)
			{
				int steps = curLevelinfo.m_countLevelLosevalue;

				PropsButton.FinshiGame = true;
				// A win freezes the grid and moves the game to the tobounding status.
				MatchManager.setAllGridFreeze(1f);
				MatchManager.mGameStatus = eGameStatus.tobounding;

			}
			else if (curLevelinfo.m_countLevelLosevalue == 0)
			{
				if(BPShowe)return;
				MatchManager.mGameStatus = eGameStatus.fail;
				FuzzyScript.instance.DefeatFuzzy();
				BPShowe = true;
			}
		}
		else
		{
			
		}
	}
	
	/// <summary>
	/// A positive usestep spends steps, clamped at 0, and broadcasts the new count. Zero or
	/// negative adds steps instead: -5 adds 5, and the counts are handed to GameIngEffect for
	/// display without firing OnStepChange.
	/// </summary>
	public void CalcLoseStep(int usestep)
	{
		if (curLevelinfo.mLoseKind == elevelLoseKind.steps)
		{
			if (usestep > 0)
			{
				curLevelinfo.m_countLevelLosevalue = Mathf.Max(0, curLevelinfo.m_countLevelLosevalue - usestep);
				ChangeStepNum();
			}
			else
			{
				// set attribute
				if(GameIngEffect.instance != null)
				{
					GameIngEffect.instance.currentStepNum = curLevelinfo.m_countLevelLosevalue;
					GameIngEffect.instance.addStepNum = -usestep;
					GameIngEffect.instance.ctrlTime = true;
				}
				// calc add steps
				curLevelinfo.m_countLevelLosevalue = curLevelinfo.m_countLevelLosevalue - usestep;
			}
			
		}
		else
		{
		}
	}
	private static GuideManager.OnGuideStart guideStartCallback;

	private static GuideManager.OnGuideFinish guideFinishCallback;

	public void ChangeStepNum()
	{
		if (MainGameManager.OnStepChange != null)
		{
			OnStepChange(curLevelinfo.m_countLevelLosevalue);
		}
	}
	
	/// <summary>
	/// Called each frame from Update. When the accumulator passes 1 second it resets to 0, dropping
	/// the leftover fraction, and one unit of time is taken.
	/// </summary>
	public void CalcLoseTime()
	{
		if (curLevelinfo.mLoseKind == elevelLoseKind.time)
		{
			this.counttime += Time.deltaTime;
			
			if (this.counttime > 1f)
			{
				this.counttime = 0f;
				curLevelinfo.m_countLevelLosevalue = Mathf.Max(0, curLevelinfo.m_countLevelLosevalue - 1);
			}
			
		}
	}

	JsonModelBoard Databoard;
	/// <summary>
	/// If the board asset is empty, the player is reset to level 1 and the scene reloads; Databoard
	/// is then left unassigned.
	/// </summary>
	void LoadLevelData(string templateName)
	{
		string asset = ItemTempDataManager.Instance.GetJsonAsset("ITEM_TEMP_DATA", templateName);
		Debug.Log(templateName);
		if (string.IsNullOrEmpty(asset))
		{
			Debug.LogError("error to load data!!! auto fix");
			PlayerInfo.GetInstence().SetCurLevel(1);
			UnityEngine.Application.LoadLevel(Application.loadedLevel);
			return;
		}
		
		this.Databoard = new JsonModelBoard();
		Databoard.LoadJson(asset);
	}
	
	/// <summary>
	/// Finds the level by its LevelID (not ID) with a linear scan, so if several records match, the
	/// last one wins.
	/// </summary>
	void LoadLevelInfo(int levelid)
	{
		List<ModelLevelInfo> lmodel = DataManager.Instance.GetModels<ModelLevelInfo>((int)tableID.TAB_LEVEL);
		ModelLevelInfo level = null;
		foreach (ModelLevelInfo v in lmodel)
		{
			if (levelid == v.LevelID)
			{
				level = v;
			}
		}
		
		if (level == null)
		{
			Debug.Log("hace no level id:" + levelid);
		}
		
		// load level data
		this.LoadLevelData(level.TempID);
		
		// load level info
		this.curLevelinfo = new LevelInfo(level);
		
		MatchManager.InitTableBydata(Databoard, level);
	}
	
	
	public  GameObject LoadGameobjByid(int resid)
	{
		return GameEffectMgr.Instance.GetEffectObject(resid);
	}
	
	
	/// <summary>
	/// Sets the static instance and freeze controller, loads grid assets, then loads the player's
	/// current level shifted by leveloffset.
	/// </summary>
	public void GameInit()
	{
		// set string list
		m_lItexnamTable = DataManager.Instance.GetModels<ModelItemTexture>(126);
		 
		mFreezeCtl = new TableFreeze();
		instance = this;

		MatchManager.LoadAssets();

		// load level control
		int id = PlayerInfo.GetInstence().CurLevelInfo.LevelID;
		this.LoadLevelInfo(id+MainGameManager.leveloffset);
		
	}
	
	
	/// <summary>
	/// Loads the texture table on first use, then returns the path whose ID equals the enum's
	/// numeric value, or null if none matches.
	/// </summary>
	public static string GetTexturePath(eTextureName etext)
	{
		if (m_lItexnamTable == null)
		{
			m_lItexnamTable = DataManager.Instance.GetModels<ModelItemTexture>(126);	
		}
		
		
		int c = (int)etext;
		foreach (ModelItemTexture x in m_lItexnamTable)
		{
			if (x.ID == c)
			{
				return x.TexturePath;
			}
		}
		
		// something is wrong
		Debug.Log("errrrrrrr to load texture name");
		return null;
	}
	
	/// <summary>
	/// While a guide runs, the main camera's UICamera takes world-space events; when it ends, UI
	/// events return and PowerFree is finished.
	/// </summary>
	public void GuideInit()
	{
		GuideManager.Instance.GuideStart = delegate
		{
			UICamera uiCamera = Camera.main.GetComponent<UICamera>();
			uiCamera.eventType = UICamera.EventType.World_3D;
		};

		GuideManager.Instance.GuideFinish = delegate
		{
			UICamera uiCamera = Camera.main.GetComponent<UICamera>();
			uiCamera.eventType = UICamera.EventType.UI_3D;
			PowerFree.instance.Finshi();
		};
		GuideManager.Instance.Init(PlayerInfo.GetInstence().CurLevelInfo.LevelID, PlayerInfo.GetInstence().LastClearedLevelID + 1);
		// Removing before adding keeps the guide callback subscribed once even if GuideInit runs
		// again.
		MainGameManager.OnStepChange -= GuideManager.Instance.OperationCallback;
		MainGameManager.OnStepChange += GuideManager.Instance.OperationCallback;
	}
	
	private void OnComplete(ModelShopItem ms)
	{
		// Grants the shop item as a start-game prop, then refreshes the prop counts on screen.
		PlayerPropMgr.Instance.AddPropItem(ms.ID, PlayerPropMgr.EPropType.STARTGAME);
		GamePropsCtrl.instance.PropsNumShowInitialize();
	}
	
	public bool isShowAddAfterStep = false;
	
	// update is called once per frame(perform logic of the game) 
	public void Update()
	{
		// Before setup finishes, only the tempprop phase is handled each frame; after GameInitOk,
		// the grid logic and time countdown run instead.
		if (this.GameInitOk)
		{
			MatchManager.MainGridLogic();
			this.CalcLoseTime();
		}
		else if (this.MatchManager.mGameStatus == eGameStatus.tempprop)
		{
			if (GamePropsCtrl.GetInstance().temPropsAllUsed == true)
			{
				GameEndPropUse();
			}
			else
			{
				GameStartPropUse();
			}
			
		}
		
		
		// The time scale is reapplied every frame, so changing GameTimeSacle takes effect on the
		// next frame.
		UnityEngine.Time.timeScale = this.GameTimeSacle;
		
		
		
		TipItem();
	}
	
	/// <summary>
	/// Seconds of idle play before a possible match is shown.
	/// </summary>
	float m_fTipTime = 5f;
	float m_fCurTipTime = 5f;
	
	
	/// <summary>
	/// Gets or sets the reset tip time.
	/// </summary>
	/// <value>
	/// The reset tip time.
	/// </value>
	public bool ResetTipTime
	{
		set
		{
			// Assigning false does nothing; true restarts the countdown from m_fTipTime.
			if (value == true)
			{
				m_fCurTipTime = m_fTipTime;
			}
		}
	}
	/// <summary>
	/// Runs only in normal status. When the countdown crosses zero it shows a possible clear and
	/// restarts, so hints repeat about every 5 seconds while the player is idle.
	/// </summary>
	public void TipItem()
	{
		if (MatchManager.mGameStatus != eGameStatus.normal)return; 
		float deltatime = UnityEngine.Time.smoothDeltaTime;
		if (this.m_fCurTipTime > 0)
		{
			this.m_fCurTipTime -= deltatime;
			// tip items
			if (this.m_fCurTipTime <= 0)
			{
				MatchManager.ShowPotentialClear();
				ResetTipTime = true;
			}
		}
	}
	
	// dialog 
	GameObject DialogObj;
	/// <summary>
	/// A level with dialog text sets dialog status and spawns the dialog prefab; otherwise it goes
	/// straight to the goal tip.
	/// </summary>
	public void GameDialog()
	{
		int curlevel = PlayerInfo.GetInstence().CurLevelInfo.LevelID;
		ModelLevelInfo temp = DataManager.Instance.GetModel<ModelLevelInfo>((int)tableID.TAB_LEVEL, curlevel);
		if (temp.Dialog != null)
		{
			MatchManager.mGameStatus = eGameStatus.dialog;
			DialogObj = CreateObj.Instance.CreateObjByString(null,"Prefabs/suit/jq");
			DialogObj.SendMessage("SetDialog", temp.Dialog, SendMessageOptions.DontRequireReceiver);
			
		}
		else // show tip
		{
			GameCollectTip();
		}
	}
	
	public void GameCollectTip()
	{
		MatchManager.mGameStatus = eGameStatus.tip;
		// Removes the dialog object, if one was spawned, before the win-condition tip is shown.
		DestroyImmediate(DialogObj);
		GameHallSceneCtrl.Instance.LoadWinCondition();
	}
	
	public void GameTipDestroy()
	{
		// Moves the game into the tempprop phase, which Update polls each frame.
		MatchManager.mGameStatus = eGameStatus.tempprop;
	}
	
	public void GameStartPropUse()
	{
		// Without a props controller, the prop phase is skipped and the game starts at once.
		if (GamePropsCtrl.GetInstance() != null)
		{
			GamePropsCtrl.GetInstance().TempPropsMangger();
		}
		else
			GameEndPropUse();
	}
	
	public void GameEndPropUse()
	{
		// The guide is set up before GameInitOk is raised, which switches Update to the grid
		// logic.
		GuideInit();
		GameInitOk = true;
		MatchManager.mGameStatus = eGameStatus.normal;
	}
}
