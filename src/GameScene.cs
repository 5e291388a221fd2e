/*
 * Loads the item template data from an asset bundle when the scene wakes, and sets and plays the
 * loaded level's music whenever the scene is enabled. Its static InitScreen queues role resources
 * and a monster animation for loading.
 */
using UnityEngine;
using ZendeLix;

public class GameScene : BaseScreen {	
	public override void ScreenStart ()
	{
		
	}
	
	/// <summary>
	/// 初始化副本场景
	/// </summary>
	static public void InitScreen (NorbeRoMessage msg)
	{				
		//切屏加载角色模型(此处写重复了)
		Singleton<RoleManager>.Instance.LoadRoleRes();
		
		//预加载前端怪物的动画
		Singleton<ResourcesLoader>.Instance.AddWaitLoadResource("Animation", 0, "res/role/Animation/Monster_hudie_01");
	}
	
	public override void ReleaseScreen()
	{

	}
	
	static public void LoadResSuccess()
	{
		Debug.Log("loading scene resource load success!");
	}	
	
	void OnGUI(){
	}		
	 
	void Awake(){
		//关卡布局的资源包（从登录按钮进大厅或直接打开本场景时还没有加载过）
		AssetBundle bundle = AssetBundle.CreateFromFile(Application.dataPath + "/" + ItemTempDataManager.ITEM_TEMP_DATA);
		ItemTempDataManager.Instance.LoadTemp(ItemTempDataManager.ITEM_TEMP_DATA, bundle);
		// Unload(false) keeps any objects already loaded from the bundle, so LoadTemp has to read
		// what it needs before this line.
		bundle.Unload(false);
	}

	void OnEnable(){
		//场景音乐
		Singleton<PlaySoundManager>.Instance.SetSceneSound(Application.loadedLevelName);
		Singleton<PlaySoundManager>.Instance.PlaySceneSound();	
	}
}
