/*
 * Screen whose start, release, init and load-success hooks all do nothing.
 */
using UnityEngine;
using ZendeLix;

public class LoadingAssetsScene : BaseScreen 
{
    public override void ScreenStart()
    {
    }

    public static void InitScreen(NorbeRoMessage msg)
    {
    }

    public override void ReleaseScreen()
    {

    }

    public static void LoadResSuccess()
    {

    }


}
