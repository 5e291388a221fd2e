/// <summary>
/// 通讯用的message定义在下面，是我们和服务器自己用的
/// 包含请求消息和返回消息
/// 
/// </summary>
using System;
using System.Net.Sockets;


/// <summary>
/// BaseClientMessage 请求的封包基类，将消息填充到 PlayerRequest（protobuf 序列化）
/// </summary>
public abstract class BaseClientMessage
{

    public String msgId;
    // 将消息填充到请求包中
    public abstract void SerializeMsg(TalviNia.PlayerRequest request);

}
