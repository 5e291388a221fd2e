/// <summary>
/// 切换界面时传给新界面 InitScreen 的消息
/// </summary>
public class NorbeRoMessage
{
}
