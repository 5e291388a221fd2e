/*
 * Second test screen that only logs on start and load success. It has a button back to Scene_1
 * through LoadingSceneTest, the reverse of ScreenTest_1.
 */
using UnityEngine;
using ZendeLix;

public class ScreenTest_2 : BaseScreen
{
    public override void ScreenStart()
    {
        Debug.Log("screen test 2 start");
    }

    public override void ReleaseScreen() { }

    public static void InitScreen(NorbeRoMessage msg) { }

    void Update() { }

    void OnGUI()
    {
        if (GUILayout.Button("Change Scene 1", GUILayout.Height(60)))
        {
            ScreenManager.Instance.ChangeScreen(this, "Scene_1", "LoadingSceneTest"); 
        }
    }

    public static void LoadResSuccess()
    {
        Debug.Log("scene 2 resource load success!");
    }
}
