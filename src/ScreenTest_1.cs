/*
 * Test screen. InitScreen queues a test mesh for loading, and ScreenStart reads it back from the
 * loader by the same path. ScreenStart then instantiates it, names it, activates it and places it
 * 15 units along z with a fixed rotation. A button switches to Scene_2 through LoadingSceneTest.
 */
using UnityEngine;
using ZendeLix;

public class ScreenTest_1 : BaseScreen
{
    /// <summary>
    /// Shared by InitScreen and ScreenStart so the queued path and the fetched path match.
    /// </summary>
    private static string testPath = "res/MeshPrefab/Monster/TestCube";         
    public override void ScreenStart()
    {
        Debug.Log("screen test 1 start");
        GameObject testPrefab = (GameObject)GameObject.Instantiate(Singleton<ResourcesLoader>.Instance.GetResourceOfAssetPath(testPath).ResObject);

        testPrefab.name = "fish";
        testPrefab.SetActive(true);

        testPrefab.transform.position = new Vector3(0f, 0f, 15f);
        testPrefab.transform.eulerAngles = new Vector3(45f, 20f, 30f);
    }

    public override void ReleaseScreen() { }

    public static void InitScreen(NorbeRoMessage msg)
    {
        Singleton<ResourcesLoader>.Instance.AddWaitLoadResource("Mesh", 0, testPath);
    }

    void Update() { }

    void OnGUI()
    {
        if (GUILayout.Button("Change Scene 2", GUILayout.Height(60)))
        {
            ScreenManager.Instance.ChangeScreen(this, "Scene_2", "LoadingSceneTest"); 
        }
    }

    public static void LoadResSuccess()
    {
        Debug.Log("scene 1 resource load success!");
    }
}
