/*
 * Finds or builds the page for an activity from the id of its server response, and sends activity
 * requests through the shared game client. Each of the four pages is a prefab under pageRoot, and
 * a page is built once and then reused. Instance is set in Awake.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 活动页管理
/// </summary>
public class ActivitiesManager : MonoBehaviour
{
	public static ActivitiesManager Instance;

	/// <summary>
	/// 活动页的父物体
	/// </summary>
	public Transform pageRoot;

	/// <summary>
	/// 活动页（预设 Prefabs/Activities/名字），返回消息从 1019 起每两个（数据、领取）一页
	/// </summary>
	private static readonly string[] Pages = { "FirstRecharge", "SevenDays", "ConsumptionReturn", "RechargeCumulative" };

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// 找到或创建这个活动的页面
	/// </summary>
	public Activities CreateActivity(string cmdid)
	{
		// Two response ids belong to each page, so the offset from the first-recharge response id
		// is halved; for example an id three above it gives 3 / 2 = 1, which is SevenDays. An id
		// below the first, or more than seven above it, falls outside Pages.
		string page = Pages[(int.Parse(cmdid) - int.Parse(NetMsgDefine.RESPONSE_ACTIVITIES_FIRSTRECHARGE)) / 2];
		Transform tran = pageRoot.Find(page);
		if (tran == null)
		{
			tran = Singleton<CreateObj>.Instance.CreateObjByString(pageRoot, "Prefabs/Activities/" + page).transform;
			// Renaming the clone to the bare page name is what lets the Find above reuse it on the
			// next response.
			tran.name = page;
		}
		return tran.GetComponent<Activities>();
	}

	/// <summary>
	/// 活动请求：index 为要领取的第几项（从1起），0 只取数据
	/// </summary>
	public void SendMessage(string cmd, int index)
	{
		NorberoHTTPMsgManager client = TcpMsgManager.Instance.gameclient;
		TalviNia.PlayerRequest request = client.CreateClientMessage(cmd, client.UserID);
		request.activityIndex = index;
		// The third argument shows a word through LoadIsJoinNet; the last is true only for a claim
		// (index above 0), not for a data-only request.
		client.SendMessage(request, null, delegate()
		{
			GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
		}, index > 0);
	}
}
