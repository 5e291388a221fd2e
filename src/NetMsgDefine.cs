/*
 * Holds the string command IDs used to tag messages exchanged with the server: a RESPONSE group
 * for replies, a REQUEST group for outgoing messages, and two shop type codes. Each value is a
 * four-digit string, which matches the string type of BaseClientMessage.msgId. A request and its
 * reply share the same last three digits. The reply swaps the leading "0" for "1".
 */
using UnityEngine;

public class NetMsgDefine {

    /// <summary>
    /// The test ID is "1111" in both groups, so for the test message alone a request ID and a reply
    /// ID cannot be told apart by value.
    /// </summary>
    public const string RESPONSE_TEST_MSG = "1111";
    /// <summary>
    /// Pairing example: REQUEST_SIGNIN_MSG "0001" is answered by RESPONSE_SIGNIN_MSG "1001", and
    /// "0013" by "1013".
    /// </summary>
    public const string RESPONSE_SIGNIN_MSG = "1001";
    public const string RESPONSE_REPLENISH_MSG = "1002";
    public const string RESPONSE_CHECK_NET_MSG = "1003";
    public const string RESPONSE_GAME_NOTICE = "1004";
    public const string RESPONSE_GAME_ACTIVITY = "1005";
    public const string RESPONSE_GET_ACTIVITY_BONUS = "1006";
    public const string RESPONSE_EXCHANGE_CODE = "1007";
    public const string RESPONSE_EXCHANGE_CODE_CONFIRM = "1008";
    public const string RESPONSE_VERSION_CHECK = "1009";
    public const string RESPONSE_AFTER_BUY_GOLD = "1010";
    public const string RESPONSE_AFTER_BUY_ITEM = "1011";
    public const string RESPONSE_AFTER_WIN = "1012";
    public const string RESPONSE_PLAYER_LOGIN = "1013";
    public const string RESPONSE_SERVER_PRODUCE = "1014";
    public const string RESPONSE_PLAYER_CONSUME = "1015";
    public const string RESPONSE_PLAYER_PAID = "1016";
    public const string RESPONSE_GAMBLING_MSG = "1017";
    public const string RESPONSE_GAMBLING_OVER = "1018";
    public const string RESPONSE_ACTIVITIES_FIRSTRECHARGE = "1019";
    public const string RESPONSE_ACTIVITIES_FIRSTRECHARGE_CONF = "1020";	
    public const string RESPONSE_ACTIVITIES_SEVENDAYS = "1021";
    public const string RESPONSE_ACTIVITIES_SEVENDAYS_CONF = "1022";			
    public const string RESPONSE_ACTIVITIES_CONSUMPTIONRETURN = "1023";
    public const string RESPONSE_ACTIVITIES_CONSUMPTIONRETURN_CONF = "1024";		
    public const string RESPONSE_ACTIVITIES_RECHARGECUMULATIVE = "1025";
    public const string RESPONSE_ACTIVITIES_RECHARGECUMULATIVE_CONF = "1026";
    public const string RESPONSE_POWERFREE = "1027";
    public const string RESPONSE_TIPSBUDDLE = "1028";
    public const string RESPONSE_MONTH_CARD_INIT = "1029";
    public const string RESPONSE_MONTH_CARD_INFO = "1030";
    public const string RESPONSE_MONTH_CARD_CONFIRM = "1031";
    /// <summary>
    /// These are declared out of numeric order ("1033" before "1032"); only the string values
    /// matter, so keep each paired with its REQUEST counterpart.
    /// </summary>
    public const string RESPONSE_PLAYER_LEVEL_INFO = "1033";
    public const string RESPONSE_SIGN_EFFECT_INFO = "1032";  //建筑行为服务器返回
    
    /// <summary>
    /// Same value as RESPONSE_TEST_MSG; this is the only pair that breaks the "0"/"1" prefix rule.
    /// </summary>
    public const string REQUEST_TEST_MSG = "1111";
    public const string REQUEST_SIGNIN_MSG = "0001";
    public const string REQUEST_REPLENISH_MSG = "0002";
    public const string REQUEST_CHECK_NET_MSG = "0003";
    public const string REQUEST_GAME_NOTICE = "0004";
    public const string REQUEST_GAME_ACTIVITY = "0005";
    public const string REQUEST_GET_ACTIVITY_BONUS = "0006";
    public const string REQUEST_EXCHANGE_CODE = "0007";
    public const string REQUEST_EXCHANGE_CODE_CONFIRM = "0008";
    public const string REQUEST_VERSION_CHECK = "0009";
    public const string REQUEST_AFTER_BUY_GOLD = "0010";
    public const string REQUEST_AFTER_BUY_ITEM = "0011";
    public const string REQUEST_AFTER_WIN = "0012";
    public const string REQUEST_PLAYER_LOGIN = "0013";
    public const string REQUEST_SERVER_PRODUCE = "0014";
    public const string REQUEST_PLAYER_CONSUME = "0015";
    public const string REQUEST_PLAYER_PAID = "0016";
    public const string REQUEST_GAMBLING_MSG = "0017";
    public const string REQUEST_GAMBLING_OVER = "0018";
    public const string REQUEST_ACTIVITIES_FIRSTRECHARGE = "0019";
    public const string REQUEST_ACTIVITIES_FIRSTRECHARGE_CONF = "0020";	
    public const string REQUEST_ACTIVITIES_SEVENDAYS = "0021";
    public const string REQUEST_ACTIVITIES_SEVENDAYS_CONF = "0022";			
    public const string REQUEST_ACTIVITIES_CONSUMPTIONRETURN = "0023";
    public const string REQUEST_ACTIVITIES_CONSUMPTIONRETURN_CONF = "0024";		
    public const string REQUEST_ACTIVITIES_RECHARGECUMULATIVE = "0025";
    public const string REQUEST_ACTIVITIES_RECHARGECUMULATIVE_CONF = "0026";
    public const string REQUEST_POWERFREE = "0027";
    public const string REQUEST_TIPSBUDDLE = "0028";
    public const string REQUEST_MONTH_CARD_INIT = "0029";
    public const string REQUEST_MONTH_CARD_INFO = "0030";
    public const string REQUEST_MONTH_CARD_CONFIRM = "0031";
    /// <summary>
    /// As with the reply group, "0033" is listed before "0032"; the value, not the position, links
    /// it to "1033".
    /// </summary>
    public const string REQUEST_PLAYER_LEVEL_INFO = "0033";
    public const string REQUEST_SIGN_EFFECT_INFO = "0032";    //建筑行为请求


    /// <summary>
    /// SHOP_TYPE_HALL has the same string as REQUEST_SIGNIN_MSG. These shop codes are a separate
    /// set, and the two groups are told apart only by where they are used.
    /// </summary>
    public const string SHOP_TYPE_TEST = "0000";
    public const string SHOP_TYPE_HALL = "0001";

	
}
