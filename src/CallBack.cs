/// <summary>
/// 通用回调
/// </summary>
public class CallBack
{
	public delegate void Callback();
}
