using UnityEngine;
using ZendeLix;

public class ModelGameDialog : DataModelBase
{

	private string m_sRole = null;

	private int m_iRoleId = 0;

	private int m_iRoleAnim = 0;

	private int m_iName = 0;

	private int m_iSkip = 0;

	private int m_iWord = 0;

	private int m_iSound = 0;

	private int m_iInto = 0;

	private int m_iIntoPos = 0;

	private int m_iOutto = 0;

	private float m_fIntoTime = 0.0f;

	private string m_sFace = null;

	private int m_iFacePos = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelGameDialog()
	{
	}

	/// <summary>
	/// 说话人
	/// </summary>
	public string Role
	{
		get
		{
			return m_sRole;
		}
		set
		{
			m_sRole = value;
		}
	}

	/// <summary>
	/// 说话人id
	/// </summary>
	public int RoleId
	{
		get
		{
			return m_iRoleId;
		}
		set
		{
			m_iRoleId = value;
		}
	}

	/// <summary>
	/// 说话姿势
	/// </summary>
	public int RoleAnim
	{
		get
		{
			return m_iRoleAnim;
		}
		set
		{
			m_iRoleAnim = value;
		}
	}

	/// <summary>
	/// 姓名
	/// </summary>
	public int Name
	{
		get
		{
			return m_iName;
		}
		set
		{
			m_iName = value;
		}
	}

	/// <summary>
	/// 跳过
	/// </summary>
	public int Skip
	{
		get
		{
			return m_iSkip;
		}
		set
		{
			m_iSkip = value;
		}
	}

	/// <summary>
	/// 对话内容
	/// </summary>
	public int Word
	{
		get
		{
			return m_iWord;
		}
		set
		{
			m_iWord = value;
		}
	}

	/// <summary>
	/// 声音
	/// </summary>
	public int Sound
	{
		get
		{
			return m_iSound;
		}
		set
		{
			m_iSound = value;
		}
	}

	/// <summary>
	/// 进场动作
	/// </summary>
	public int Into
	{
		get
		{
			return m_iInto;
		}
		set
		{
			m_iInto = value;
		}
	}

	/// <summary>
	/// 进场位置
	/// </summary>
	public int IntoPos
	{
		get
		{
			return m_iIntoPos;
		}
		set
		{
			m_iIntoPos = value;
		}
	}

	/// <summary>
	/// 出场动作
	/// </summary>
	public int Outto
	{
		get
		{
			return m_iOutto;
		}
		set
		{
			m_iOutto = value;
		}
	}

	/// <summary>
	/// 入场时间
	/// </summary>
	public float IntoTime
	{
		get
		{
			return m_fIntoTime;
		}
		set
		{
			m_fIntoTime = value;
		}
	}

	/// <summary>
	/// 表情
	/// </summary>
	public string Face
	{
		get
		{
			return m_sFace;
		}
		set
		{
			m_sFace = value;
		}
	}

	/// <summary>
	/// 表情位置
	/// </summary>
	public int FacePos
	{
		get
		{
			return m_iFacePos;
		}
		set
		{
			m_iFacePos = value;
		}
	}

}
