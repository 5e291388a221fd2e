/*
 * Drives the tutorial. Awake takes four limit colliders from LimitPanel, registers each child
 * TeachingSchedule by node and restores the saved node. The first Update aims that node's first
 * target at its level UI and calls UpdateSchedule. UpdateSchedule advances one step per call; when
 * a node's targets run out, it saves the next node and hides the tutorial. The node and flagStart
 * are static, so they outlive scene loads.
 */
using System;
using System.Collections.Generic;
using ZendeLix;
using UnityEngine;



public class TeachingManger : MonoBehaviour
{
    private static TeachingManger mInstance;


    public Transform LimitPanel;
    public static bool TeachingFinish;
    public IDictionary<int,TeachingSchedule> mScheduleManger = new Dictionary<int, TeachingSchedule>();
    public static int m_iCurrNode=1;

    //结束判定
    public static int flagStart = -1;
    /// <summary>
    /// Index 0 is top, 1 left, 2 bottom and 3 right, in LimitPanel's component order. With fewer
    /// than four colliders the getters throw.
    /// </summary>
    private BoxCollider[] m_bCollider;
    public IDictionary<int, TeachingLimit> mDisabelComponent = new Dictionary<int, TeachingLimit>();

    //标志框
    public UILabel Label_Tip;
    public UISprite mark;
    public static bool OpenTouch = false;

    public static TeachingManger Instance
    {
        get
        {
            return mInstance;
        }
    }

    public  BoxCollider TopCollider
    {
        get { return m_bCollider[0]; }
    }

    public BoxCollider LeftCollider
    {
        get { return m_bCollider[1]; }
    }

    public BoxCollider BottomCollider
    {
        get { return m_bCollider[2]; }
    }

    public BoxCollider RightCollider
    {
        get { return m_bCollider[3]; }
    }
    void Awake()
    {
        m_bCollider = LimitPanel.GetComponents<BoxCollider>();
        // Set before the child loop, because each TeachingSchedule.Init reaches this manager
        // through Instance.
        mInstance = this;
        m_iCurrNode = PlayerPrefs.GetInt("NodeSchedule",1);
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).GetComponent<TeachingSchedule>().Init();
        }
        TeachingFinish = m_iCurrNode > mScheduleManger.Count;
        TeachingFinish = true;
        if (TeachingFinish)
        {
            transform.root.gameObject.SetActive(false);
        }
        else if(flagStart!=-1)
        {
            if (Application.loadedLevelName.Equals("GameHall"))
            {
                transform.root.gameObject.SetActive(false);
            }
        }
    }
    //编辑器接口
    public void UpdateSchedule()
    {

        if (flagStart != -1)
        {
            if (Application.loadedLevelName.Equals("GameHall"))
            {
                transform.root.gameObject.SetActive(true);
            }
        }
        if (!mScheduleManger.ContainsKey(m_iCurrNode) || TeachingFinish)
        {
            transform.root.gameObject.SetActive(false);
            return;
        }
        TeachingSchedule cSchdule = mScheduleManger[m_iCurrNode];
        if (TeachingSchedule.Step < cSchdule.ScheduleTarget.Length)
        {
            cSchdule.NextStep();
        }
        else
        {
            //结束；
            m_iCurrNode++;
            
            // Once setup has run, flagStart is 0, so the next node begins at step 1 and skips its
            // first target.
            TeachingSchedule.Step = flagStart==-1?0:1;
            PlayerPrefs.SetInt("NodeSchedule",m_iCurrNode);
            transform.root.gameObject.SetActive(false);
        }

        
    }
    void Update()
    {
        if (flagStart==-1)
        {
            flagStart++;
            // Node numbers start at 1 and level UI indices at 0, so node 1 maps to level UI 0.
            LevelPointController level = MainPaperController.instance.GetOneLevelUI(m_iCurrNode - 1);
            if (level != null)
            {
                TeachingManger.Instance.mScheduleManger[TeachingManger.m_iCurrNode].ScheduleTarget[0] = level.gameObject;

                GetComponent<LevelSpecialTreatment>().DialogNextButton.gameObject.SetActive(false);
                MainPaperController.instance.GetComponent<BoxCollider>().enabled = false;
                TeachingSchedule.Step = 0;
            }
            
            UpdateSchedule();
        }
    }

    public void ExitGame()
    {
        if (!TeachingFinish)
        {
            flagStart = -1;
            if (!gameObject.activeInHierarchy)
            {
                // Rolls the saved node back by one, to no lower than 1. A node of 3 saves 2, and a
                // node of 1 or 2 saves 1. Only above 2 does the prefix decrement also lower
                // m_iCurrNode.
                PlayerPrefs.SetInt("NodeSchedule", (m_iCurrNode -1 <=1)?1:--m_iCurrNode);
            }
        }
    }

}
