using TalviNia;
using UnityEngine;
/// <summary>
///   Class Name : SendSignEffect
///   DESC : 
///   To Refreh The Sign Progress On The MainHall
///   When : Differnet Period Has Been Created...
/// </summary>
public class SendSignEffect : BaseServerMessage
{
  public override void Parse(ServerResponse response)
  {
    Debug.Log("deal with server response : " + response.cmdid);
  }

  public static void Response_MSG(ServerResponse response)
  {
    SignAnimation.SendAndNoSign = false;
    if (response.signInfo.signResult)
    {
      Debug.Log(" ::::  signed  ::::");
      SignAnimation.instance.CloseSignLogoAnimation();
    }
  }

}
