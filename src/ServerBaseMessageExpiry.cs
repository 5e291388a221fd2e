/*
 * Processes an exchange-code reply. Result codes -1 to -6 each show a fixed message through
 * prizes, call LoadIsJoinNet(2520) and stop. Otherwise exchangeResult decides the next step: 1 or
 * 3 copy the reward list into static arrays, and 2 or 3 grant a dress item. The reward then goes
 * to OperationClient.ExchangeProduce, and prizes is told of success. The static fields hand the
 * outcome to whatever code reads them after this call.
 */
using UnityEngine;
using ZendeLix;

public class ServerBaseMessageExpiry : BaseServerMessage
{
    public const int RESULT_EXCHANGE_CODE_ALREADY = -2;
    public const int RESULT_EXCHANGE_CODE_EXPIRED = -3;
    public const int RESULT_EXCHANGE_CODE_VERSION_ERR = -4;
    /// <summary>
    /// Expiryl and ExpiryCount are parallel: entry i holds the item id and count of
    /// exchangeList[i]. len is the number of rewards, including the dress when one is granted.
    /// </summary>
    public static int[] Expiryl;
    public static int[] ExpiryCount;
    public static int len;
    public static int exchangerResult;
    public static int DressId;
    public static string Prompt;
    public static bool HaveDress;
    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        // Stored before the resultcode checks, so it is updated even when the reply is an error.
        exchangerResult = response.exchangeInfo.exchangeResult;
        // Each error branch returns early, so no items are granted, ExchangeProduce is not called
        // and OnNetWorkSuccess is not reached.
        if (response.resultcode == -1)
        {
            GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
            prizes.GetInstance().ErrorMsg(" 在本次活动中已使用过兑换码！");
            return;
        }
        else if (response.resultcode == -2)
        {
            GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
            prizes.GetInstance().ErrorMsg("您不能重复领取此类奖励！");
            return;
        }
        else if (response.resultcode == -3)
        {
            GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
            prizes.GetInstance().ErrorMsg("您的兑换码无效！");
            return;
        }
        else if (response.resultcode == -4)
        {
            GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
            prizes.GetInstance().ErrorMsg("您的版本过低，无法使用此兑换码！");
            return;
        }
        else if (response.resultcode == -5)
        {
            GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
            prizes.GetInstance().ErrorMsg("您的客户端与兑换码渠道不匹配");
            return;
        }
        else if (response.resultcode == -6)
        {
            GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
            prizes.GetInstance().ErrorMsg("未检测到您的渠道标识");
            return;
        }

        // Example: exchangeResult 3 with two list entries gives arrays of length 2 and len 3 (the
        // two items plus the dress).
        if (response.exchangeInfo.exchangeResult == 1 || response.exchangeInfo.exchangeResult == 3)
        {
            len = response.exchangeInfo.exchangeList.Count;
            Expiryl = new int[response.exchangeInfo.exchangeList.Count];
            ExpiryCount = new int[response.exchangeInfo.exchangeList.Count];

            for (int i = 0; i < response.exchangeInfo.exchangeList.Count; i++)
            {

                Expiryl[i] = response.exchangeInfo.exchangeList[i].itemId;
                ExpiryCount[i] = response.exchangeInfo.exchangeList[i].itemCount;

            }
            // Result 3 adds a dress on top of the listed items, using the same dress rule as
            // result 2 below.
            if (response.exchangeInfo.exchangeResult == 3)
            {
                
                len = response.exchangeInfo.exchangeList.Count +1;

                ModelShopItemType myModeltype1 = DataManager.Instance.GetModel<ModelShopItemType>(ModelID.EnumShopItemType, 47);

                DressId = response.exchangeInfo.dressInfo;
                ModelShopItemType myModeltype = DataManager.Instance.GetModel<ModelShopItemType>(ModelID.EnumShopItemType, DressId);
                // Whether the suit is already owned decides the grant. If it is owned, item 47 is
                // added with its own model ItemValue. If not, the dress item itself is added.
                HaveDress = RoleManager.Instance.HaveSuit(myModeltype.ItemValue);
                if (HaveDress == true)
                {
                    PlayerPropMgr.Instance.AddPropItem(47, myModeltype1.ItemValue, PlayerPropMgr.EPropType.GAME);
                }
                else
                {
                    PlayerPropMgr.Instance.AddPropItem(DressId, myModeltype.ItemValue, PlayerPropMgr.EPropType.GAME);
                } 
                
            }
        }
        else if (response.exchangeInfo.exchangeResult == 2)
        {
            
            // Only the dress is granted here. Expiryl and ExpiryCount are not reassigned, so they
            // keep the values from an earlier call.
            len = 1;
            ModelShopItemType myModeltype1 = DataManager.Instance.GetModel<ModelShopItemType>(ModelID.EnumShopItemType, 47);
            DressId = response.exchangeInfo.dressInfo;
            ModelShopItemType myModeltype = DataManager.Instance.GetModel<ModelShopItemType>(ModelID.EnumShopItemType, DressId);
            HaveDress = RoleManager.Instance.HaveSuit(myModeltype.ItemValue);
            if (HaveDress == true)
            {
                PlayerPropMgr.Instance.AddPropItem(47, myModeltype1.ItemValue, PlayerPropMgr.EPropType.GAME);
            }
            else
            {
                PlayerPropMgr.Instance.AddPropItem(DressId, myModeltype.ItemValue, PlayerPropMgr.EPropType.GAME);
            }
        }
        // Reached for any exchangeResult value once the error codes are passed, including values
        // other than 1, 2 or 3.
        OperationClient.Instance.ExchangeProduce(response.exchangeInfo.exchangeList);

        prizes.GetInstance().OnNetWorkSuccess();

        Debug.Log("ExchangeCode Resonse_MSG cmd id is : " + response.cmdid);
        Debug.Log("Response item list count is : " + response.itemList.Count);
        Debug.Log("Response resultCode is : " + response.resultcode);
        Debug.Log("Response errorMsg is : " + response.errorMsg);
    }
}
