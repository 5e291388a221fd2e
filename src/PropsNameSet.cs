/*
 * Groups string constants for props in four sets. There are icon names for the props, icon names
 * for the three power levels, and icon names for strength, gold and the third currency. The last
 * set holds the "ToolN" prop names Tool1 to Tool9.
 */
using UnityEngine;

public class PropsNameSet{
	public const string HAMMER_STR = "dj_icon_01";  //ruyi
	public const string ADD_THREE_STR = "dj_icon_02";  //shuixingyuanban
	public const string ADD_FIVE_STR = "dj_icon_03";  //5
	public const string MAGIC_WAND_STR = "dj_icon_04";  //xueqiu
	public const string LAST_STEP_STR = "dj_icon_05";  //wangcheng
	/// <summary>
	/// The numbering skips 06: LAST_STEP_STR uses 05 and CHANGE_STR uses 07.
	/// </summary>
	public const string CHANGE_STR = "dj_icon_07";   //jiaohuan
	public const string REFRESH_STR = "dj_icon_08";   //reload
	/// <summary>
	/// This one is null rather than a string, so any lookup, comparison or concatenation that uses
	/// it gets null.
	/// </summary>
	public const string SPECIAL_REWARD_STR = null; //special reward  
	
	
	public const string SMALL_POWER_STR = "djml_icon_12";   //小闪电
	public const string MIDDLE_POWER_STR = "djml_icon_11";  //中闪电
	/// <summary>
	/// The power icon numbers count down as the size goes up: small is 12, middle is 11 and big is
	/// 10.
	/// </summary>
	public const string Big_POWER_STR = "djml_icon_10";     //大闪电
	
	
	public const string STRENGTH_STR = "zjm_icon_02";       //体力
	public const string GOLD_MONEY_STR = "zjm_icon_01";     //金币
	public const string SILVER_MONET_STR = "zjm_icon_03";   //钻石
	
	public const string PROP_NAME_FRESH = "Tool1";   //刷新
	/// <summary>
	/// This is Tool2 even though its constant name says hammer; PROP_NAME_NEW2 is Tool7.
	/// </summary>
	public const string PROP_NAME_HAMMER = "Tool2";   //新手奖励2
	public const string PROP_NAME_ADD_FIVE = "Tool3";   //增加五步奖励
	public const string PROP_NAME_CHANGE = "Tool4";   //交换
	public const string PROP_NAME_MAGIC = "Tool5";   //魔法棒
	public const string PROP_NAME_MAGIC1 = "Tool6";   //随机消除
	public const string PROP_NAME_NEW2 = "Tool7";   //新手奖励2
	public const string PROP_NAME_NEW3 = "Tool8";   //新手奖励3
	public const string PROP_NAME_NEW4 = "Tool9";   //新手奖励4
}
