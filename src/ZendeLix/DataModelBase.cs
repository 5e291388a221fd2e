namespace ZendeLix
{
	/// <summary>
	/// 数据表行的基类
	/// </summary>
	public class DataModelBase
	{
		private int m_iID = 0;

		/// <summary>
		/// 行ID
		/// </summary>
		public int ID
		{
			get
			{
				return m_iID;
			}
			set
			{
				m_iID = value;
			}
		}
	}
}
