/*
 * Loading screen whose hooks are all empty except the load-success callback, which only logs a
 * message.
 */
using UnityEngine;
using ZendeLix;

public class LoadingScene : LoadingScreen
{

    public override void ScreenStart() {
       
    }

    public static void InitScreen(NorbeRoMessage msg) {}

    public override void ReleaseScreen()
    {
    }

    public static void LoadResSuccess() {
        Debug.Log("loading scene resource load success!");
    }
}
