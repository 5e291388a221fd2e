/*
 * Logo screen that stays up for three seconds and then switches to the start screen. Its other
 * hooks are empty or only log.
 */
using UnityEngine;
using ZendeLix;

public class LogoScene : BaseScreen
{
    public override void ScreenStart() {
    }

    public static void InitScreen(NorbeRoMessage msg) { }

    public override void ReleaseScreen() { }

    public static void LoadResSuccess()
    {
        Debug.Log("loading scene resource load success!");
    }
    /// <summary>
    /// This counts down in game-time seconds, and reaching zero or below triggers the change.
    /// </summary>
    private float m_fShowTime = 3;
    // Update is called once per frame
    void Update()
    {
        m_fShowTime -= Time.deltaTime;
        if (m_fShowTime <= 0)
        {
            ScreenManager.Instance.ChangeScreen(this, "STARTGAME", null);
        }
    }
}
