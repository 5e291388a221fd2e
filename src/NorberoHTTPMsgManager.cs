/*
 * Sends protobuf-encoded PlayerRequest messages to one server URL as HTTP POST bodies and decodes
 * each reply as a ServerResponse. Callers build a request with CreateClientMessage, and
 * SendMessage then starts the Post coroutine. On a network error only the failure callback runs.
 * Otherwise the handler registered for the reply's cmdid runs first and the caller's success
 * callback second.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 与服务器的 HTTP 通讯：把 PlayerRequest（protobuf）POST 给服务器，解析返回的 ServerResponse，
/// 按 cmdid 交给对应的 Server*Message 处理，再调用成功回调；连接失败时调用失败回调
/// </summary>
public class NorberoHTTPMsgManager : MonoBehaviour
{
	public delegate void SuccessCallback(TalviNia.ServerResponse response);
	public delegate void FailedCallback();

	/// <summary>
	/// 服务器地址设置（Resources 下的文本），环境变量 GAME_SERVER 可以覆盖
	/// </summary>
	private const string ServerSetting = "ServerAddress";
	private const string UserIDKey = "UserID";

	/// <summary>
	/// 返回消息ID对应的处理
	/// </summary>
	private static readonly Dictionary<string, SuccessCallback> Handlers = new Dictionary<string, SuccessCallback>
	{
		{ NetMsgDefine.RESPONSE_TEST_MSG, ServerMessageTest.Response_MSG },
		{ NetMsgDefine.RESPONSE_SIGNIN_MSG, ServerSignInMessage.Response_MSG },
		{ NetMsgDefine.RESPONSE_REPLENISH_MSG, ServerRepleninMessage.Response_MSG },
		{ NetMsgDefine.RESPONSE_CHECK_NET_MSG, ServerCheckNetMessage.Response_MSG },
		{ NetMsgDefine.RESPONSE_EXCHANGE_CODE, ServerBaseMessageExpiry.Response_MSG },
		{ NetMsgDefine.RESPONSE_EXCHANGE_CODE_CONFIRM, ServerExchangeConfirmMessage.Response_MSG },
		{ NetMsgDefine.RESPONSE_VERSION_CHECK, ServerVersionCheckMessage.Response_MSG },
		{ NetMsgDefine.RESPONSE_AFTER_BUY_GOLD, ServerShopMessage.Response_MSG },
		{ NetMsgDefine.RESPONSE_AFTER_BUY_ITEM, ServerShopMessage.Response_MSG },
		{ NetMsgDefine.RESPONSE_GAMBLING_MSG, ServerGambling.Response_MSG },
		{ NetMsgDefine.RESPONSE_GAMBLING_OVER, ServerGamblingOver.Response_MSG },
		{ NetMsgDefine.RESPONSE_ACTIVITIES_FIRSTRECHARGE, ServerActivities.Response_MSG },
		{ NetMsgDefine.RESPONSE_ACTIVITIES_FIRSTRECHARGE_CONF, ServerActivitiesConf.Response_MSG },
		{ NetMsgDefine.RESPONSE_ACTIVITIES_SEVENDAYS, ServerActivities.Response_MSG },
		{ NetMsgDefine.RESPONSE_ACTIVITIES_SEVENDAYS_CONF, ServerActivitiesConf.Response_MSG },
		{ NetMsgDefine.RESPONSE_ACTIVITIES_CONSUMPTIONRETURN, ServerActivities.Response_MSG },
		{ NetMsgDefine.RESPONSE_ACTIVITIES_CONSUMPTIONRETURN_CONF, ServerActivitiesConf.Response_MSG },
		{ NetMsgDefine.RESPONSE_ACTIVITIES_RECHARGECUMULATIVE, ServerActivities.Response_MSG },
		{ NetMsgDefine.RESPONSE_ACTIVITIES_RECHARGECUMULATIVE_CONF, ServerActivitiesConf.Response_MSG },
		{ NetMsgDefine.RESPONSE_POWERFREE, ServerPowerFree.Response_MSG },
		{ NetMsgDefine.RESPONSE_TIPSBUDDLE, ServerTipsBuddle.Response_MSG },
		{ NetMsgDefine.RESPONSE_SIGN_EFFECT_INFO, SendSignEffect.Response_MSG },
	};

	private string m_sUrl;

	/// <summary>
	/// 玩家ID：第一次启动时生成并保存
	/// </summary>
	public string UserID
	{
		get
		{
			if (!PlayerPrefs.HasKey(UserIDKey))
			{
				// A new GUID in "N" format (32 hex digits, no hyphens) is stored on the first
				// read, so later reads return the same ID from PlayerPrefs.
				PlayerPrefs.SetString(UserIDKey, System.Guid.NewGuid().ToString("N"));
			}
			return PlayerPrefs.GetString(UserIDKey);
		}
	}

	void Awake()
	{
		// The GAME_SERVER environment variable takes priority. Otherwise the Resources text asset
		// is used, trimmed of surrounding whitespace and newlines.
		string address = System.Environment.GetEnvironmentVariable("GAME_SERVER");
		if (string.IsNullOrEmpty(address))
		{
			address = Resources.Load<TextAsset>(ServerSetting).text.Trim();
		}
		m_sUrl = "http://" + address + "/";
	}

	/// <summary>
	/// 创建请求消息
	/// </summary>
	public TalviNia.PlayerRequest CreateClientMessage(string cmd, string userId)
	{
		TalviNia.PlayerRequest request = new TalviNia.PlayerRequest();
		request.cmdid = cmd;
		request.userId = userId;
		return request;
	}

	/// <summary>
	/// 发送请求，showTips 时等待中显示转圈
	/// </summary>
	public void SendMessage(TalviNia.PlayerRequest request, SuccessCallback onSuccess, FailedCallback onFailed, bool showTips)
	{
		// Whether a spinner exists is decided once here, so the StartTips and StopTips calls in
		// Post are always paired.
		StartCoroutine(Post(request, onSuccess, onFailed, showTips && NetTipsUIHelper.Instance != null));
	}

	private IEnumerator Post(TalviNia.PlayerRequest request, SuccessCallback onSuccess, FailedCallback onFailed, bool showTips)
	{
		if (showTips)
		{
			NetTipsUIHelper.Instance.StartTips();
		}
		MemoryStream stream = new MemoryStream();
		ProtoBuf.Serializer.Serialize(stream, request);
		// Passing post data makes WWW send a POST with the serialized bytes as its body.
		WWW www = new WWW(m_sUrl, stream.ToArray());
		yield return www;
		if (showTips)
		{
			NetTipsUIHelper.Instance.StopTips();
		}
		if (!string.IsNullOrEmpty(www.error))
		{
			Debug.Log("request " + request.cmdid + " failed : " + www.error);
			www.Dispose();
			if (onFailed != null)
			{
				onFailed();
			}
			// On failure neither the cmdid handler nor onSuccess runs.
			yield break;
		}
		TalviNia.ServerResponse response = ProtoBuf.Serializer.Deserialize<TalviNia.ServerResponse>(new MemoryStream(www.bytes));
		www.Dispose();
		SuccessCallback handler;
		if (!Handlers.TryGetValue(response.cmdid, out handler))
		{
			// Replies whose cmdid has no entry go to ServerDefaultMessage. Several ids share one
			// handler; for example, the activity ids map to ServerActivities.
			handler = ServerDefaultMessage.Response_MSG;
		}
		// This runs before onSuccess, so the caller receives the response only after the cmdid
		// handler has processed it.
		handler(response);
		if (onSuccess != null)
		{
			onSuccess(response);
		}
	}
}
