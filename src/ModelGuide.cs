/*
 * Holds the settings for one guide step. The guided models are kept in one string, with a
 * dialog-box name beside them. The tip text, next step, gesture and sound are int codes, and the
 * events are an array of codes. Each property reads or writes its field with no parsing or checks.
 */
using UnityEngine;
using ZendeLix;

public class ModelGuide : DataModelBase
{

	/// <summary>
	/// The field keeps the raw delimited string; splitting it into separate names is left to the
	/// caller.
	/// </summary>
	private string m_sGuideModel = null;

	private string m_sGuideTipDialog = null;

	private int m_iGuideTipContent = 0;

	private int m_iGuideNextStep = 0;

	private int m_iGuideGesture = 0;

	private int[] m_iGuideEvent = null;

	private int m_iSound = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelGuide()
	{
	}

	/// <summary>
	/// 被引导模型 多个用；隔开
	/// </summary>
	public string GuideModel
	{
		get
		{
			return m_sGuideModel;
		}
		set
		{
			m_sGuideModel = value;
		}
	}

	/// <summary>
	/// 引导对白框
	/// </summary>
	public string GuideTipDialog
	{
		get
		{
			return m_sGuideTipDialog;
		}
		set
		{
			m_sGuideTipDialog = value;
		}
	}

	/// <summary>
	/// 引导对白框内容
	/// </summary>
	public int GuideTipContent
	{
		get
		{
			return m_iGuideTipContent;
		}
		set
		{
			m_iGuideTipContent = value;
		}
	}

	/// <summary>
	/// 下一步留空1秒比，
	/// 开始语音；
	/// 结束语音
	/// </summary>
	public int GuideNextStep
	{
		get
		{
			return m_iGuideNextStep;
		}
		set
		{
			m_iGuideNextStep = value;
		}
	}

	/// <summary>
	/// 手势动画类型
	/// 1左，2右，3上，4下，5点
	/// </summary>
	public int GuideGesture
	{
		get
		{
			return m_iGuideGesture;
		}
		// Any int is stored, so values outside the listed gesture codes pass through unchanged.
		set
		{
			m_iGuideGesture = value;
		}
	}

	/// <summary>
	/// 引导事件
	/// 1,2,3,4,5,6,7,8,9,10,11
	/// </summary>
	public int[] GuideEvent
	{
		get
		{
			return m_iGuideEvent;
		}
		set
		{
			m_iGuideEvent = value;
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

}
