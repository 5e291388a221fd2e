/*
 * A loading screen that only logs its start and resource-load success. On every GUI event it draws
 * a "Loading....." label 60 pixels high.
 */
using UnityEngine;

using ZendeLix;

public class LoadingScreenTest : LoadingScreen {

	public LoadingScreenTest()
	{
	}

	// Use this for initialization
	public override void ScreenStart()
	{
		Debug.Log("loading screen start");
	}

	public static void InitScreen (NorbeRoMessage msg)
	{
	
	}

	public override void ReleaseScreen()
	{
	}
	
	public static void LoadResSuccess()
	{
		Debug.Log("loading scene resource load success!");
	}


    

	void OnGUI ()
	{ 
		GUILayout.Label("Loading.....", new GUILayoutOption[]{ GUILayout.Height(60) });
	}
}
