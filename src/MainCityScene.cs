/*
 * Screen that logs on start and draws an immediate-mode button that switches to the game screen.
 */
using UnityEngine;
using ZendeLix;

public class MainCityScene : BaseScreen
{
    public override void ScreenStart()
    {
        Debug.Log("loading screen start");
    }

    public static void InitScreen(NorbeRoMessage msg) { }

    public override void ReleaseScreen() { }

    public static void LoadResSuccess()
    {
        Debug.Log("loading scene resource load success!");
    }

    void OnGUI()
    {
        // GUILayout.Button returns true in the frame it is clicked.
        if (GUILayout.Button("enter game"))
        {
            ScreenManager.Instance.ChangeScreen(this, "GAME", "LOADING");
        }
    }
}
