using ZendeLix;

/// <summary>
/// 多语言管理器
/// </summary>
public class LanguageManager : Singleton<LanguageManager>
{

    /// <summary>
    /// 支持的语言的类型
    /// </summary>
    public enum Language
    {
        Chinese,
        English,
        Foreign
    }

    /// <summary>
    /// 当前语言类型 默认是中文
    /// </summary>
    public Language LanguageWord;
}
