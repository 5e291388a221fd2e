/// <summary>
/// 内存中加密保存的整数（防内存修改），用法同 int
/// </summary>
public struct SafeInteger
{
	private static System.Random s_Random = new System.Random();

	/// <summary>
	/// A random key per value. The stored field is the value XORed with it, so the plain int is not
	/// kept in memory.
	/// </summary>
	private int m_iKey;

	private int m_iValue;

	public SafeInteger(int value)
	{
		m_iKey = s_Random.Next();
		m_iValue = value ^ m_iKey;
	}

	/// <summary>
	/// XOR again undoes it: 5 ^ k ^ k = 5.
	/// </summary>
	public static implicit operator int(SafeInteger si)
	{
		return si.m_iValue ^ si.m_iKey;
	}

	public static implicit operator SafeInteger(int value)
	{
		return new SafeInteger(value);
	}

	public override string ToString()
	{
		return ((int)this).ToString();
	}
}
