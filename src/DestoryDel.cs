/// <summary>
/// 特效销毁时的回调
/// </summary>
public delegate void DestoryDel();
