/*
 * Starts bundle loading, then each frame shows a quarter of the client's progress on the slider.
 * It switches to the hall screen once that reaches one.
 */
using UnityEngine;
using ZendeLix;
using System;

public class LoadAssets : MonoBehaviour
{
    public UISlider slider;
    private float m_iProgress;

    private float Progress
    {
        set
        {
            m_iProgress = value;
            // Because Update stops assigning once progress is 1 or more, the screen change is
            // requested a single time.
            if (m_iProgress >= 1)
            {
                // 进入大厅 
                ScreenManager.Instance.ChangeScreen(this, "GAMEHALL", null);
            }
        }
        get
        {
            return m_iProgress;
        }
    }

    // Use this for initialization
    void Start()
    {
        GameClient.Instance.LoadBundleAssets();
    }

    // Update is called once per frame
    void Update()
    {
        if (Progress >= 1)
            return;
        // For example, a client progress of 2 gives 0.5, so the client must reach 4 for the
        // switch.
        Progress = GameClient.Progress / 4;
        slider.value = Progress;

    }
}
