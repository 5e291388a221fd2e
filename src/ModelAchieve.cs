using UnityEngine;
using ZendeLix;

public class ModelAchieve : DataModelBase
{

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelAchieve()
	{
	}

}
