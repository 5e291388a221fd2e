/*
 * Lazily creates one T per closed type on first Instance access, calling even a private
 * parameterless constructor.
 */
using System;

namespace ZendeLix
{
	/// <summary>
	/// 单例基类：第一次访问 Instance 时创建
	/// </summary>
	public class Singleton<T> where T : class
	{
		private static T m_instance;

		public static T Instance
		{
			get
			{
				if (m_instance == null)
				{
					m_instance = (T)Activator.CreateInstance(typeof(T), true);
				}
				return m_instance;
			}
		}
	}
}
