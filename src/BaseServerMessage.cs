using UnityEngine;
/// <summary>
/// BaseServerMessage 返回的封包基类，由ServerResponse（protobuf反序列化）解析包
/// </summary>
public abstract class BaseServerMessage
{
    // 解析返回消息包
    public abstract void Parse(TalviNia.ServerResponse response);
}
