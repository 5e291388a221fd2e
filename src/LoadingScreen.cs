/// <summary>
/// 加载界面基类：切换界面的过程中显示
/// </summary>
public abstract class LoadingScreen : BaseScreen
{
}
