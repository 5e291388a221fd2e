/*
 * Drives a role panel. SetModel fills the name and builds one suit item per suit of the role,
 * talking to each item through SendMessage. SetShowSuit swaps the displayed role model, SetSeleObj
 * keeps a single suit item selected, and buyRole asks the role's RoleSuit to buy and then opens
 * the success or failure UI.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 角色界面（Prefabs/suit/suit, startSuit）
/// </summary>
public class RoleItem : MonoBehaviour
{
	public static RoleItem Instance;

	/// <summary>
	/// 是否从商店打开
	/// </summary>
	public static bool IsShop = false;

	public ModelRole mModel;

	/// <summary>
	/// 角色名
	/// </summary>
	public UILabel NameLbl;

	/// <summary>
	/// 角色模型的容器
	/// </summary>
	public GameObject RoleParent;

	/// <summary>
	/// 服装列表
	/// </summary>
	public UIGrid SuitGrid;

	private RoleSuit m_rs;
	private GameObject m_gRole;
	private GameObject m_gSeleItem;
	private bool m_bStartPlay;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// 商店里的角色
	/// </summary>
	void SetAddRender(ModelRole model)
	{
		IsShop = true;
	}

	/// <summary>
	/// 是否开始游戏界面的角色（选中时播放服装音效）
	/// </summary>
	void SetStartPlay(bool isStart)
	{
		// Must be set before SetModel, which passes it to the selected suit item.
		m_bStartPlay = isStart;
	}

	/// <summary>
	/// 设置角色：名字和服装列表，选中当前服装
	/// </summary>
	void SetModel(ModelRole model)
	{
		mModel = model;
		// Throws if RoleManager has no RoleSuit for this role ID.
		m_rs = RoleManager.Instance.RoleSuits[model.ID];
		NameLbl.text = model.Name;
		int sele = m_rs.GetASuit();
		foreach (int id in model.Suit)
		{
			GameObject item = CreateObj.Instance.CreateObjByString(SuitGrid.transform, "Prefabs/suit/suitItem");
			item.name = "Suit" + id;
			item.SendMessage("SetModelRole", model.ID);
			item.SendMessage("SetSuitProperty", id);
			item.SendMessage("SetSuitObj", gameObject);
			if (id == sele)
			{
				// Only the item matching the suit returned by GetASuit is told it is selected.
				item.SendMessage("SetSeleSuit", m_bStartPlay);
			}
		}
		SuitGrid.repositionNow = true;
	}

	/// <summary>
	/// 角色穿上选中的服装
	/// </summary>
	void SetShowSuit(ModelSuitProperty model)
	{
		// Destroying the previous model first keeps a single role model under RoleParent.
		Destroy(m_gRole);
		m_gRole = m_rs.RoleObj(model.ResObj);
		m_gRole.transform.parent = RoleParent.transform;
		m_gRole.transform.localPosition = Vector3.zero;
		m_rs.PlayAnim(m_gRole, RoleManager.AniType.shangcheng);
		// Notifies ancestors, and no receiver is required.
		gameObject.SendMessageUpwards("SetSeleStartSuit", model, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// 选中的服装项，取消上一个的选中
	/// </summary>
	void SetSeleObj(GameObject item)
	{
		// The old item is told to clear its selection only when a different item is chosen, so
		// picking the same item again keeps it selected.
		if (m_gSeleItem != null && m_gSeleItem != item)
		{
			m_gSeleItem.SendMessage("CloseSeleSuitObj");
		}
		m_gSeleItem = item;
	}

	/// <summary>
	/// 购买角色
	/// </summary>
	public void buyRole()
	{
		if (m_rs.BuyPerson())
		{
			GameHallSceneCtrl.Instance.PaySuccess();
		}
		else
		{
			BuyResultCtrl.Instacne.OpenFail();
		}
	}
}
