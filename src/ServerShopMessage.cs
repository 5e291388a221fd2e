/*
 * Shop purchase replies are only logged by cmdid here; nothing else is updated.
 */
using UnityEngine;

public class ServerShopMessage : BaseServerMessage {
   
    public override void Parse(TalviNia.ServerResponse response) {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    //商城购买物品服务器返回
    public static void Response_MSG(TalviNia.ServerResponse response) {
        Debug.Log("ShopMessage Resonse_MSG cmd id is : " + response.cmdid);
    }
}
