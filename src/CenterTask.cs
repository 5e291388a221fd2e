using UnityEngine;
using ZendeLix;

public class CenterTask : MonoBehaviour
{
    /// <summary>
    /// 任务后面的Icon
    /// </summary>
    public UISprite icon;
    /// <summary>
    /// 描述
    /// </summary>
    public UILabel describe;

    public void CenterLabelShow()
    {
        float describelable = icon.localSize.x;
        float describe1 = describe.text.Length * describe.fontSize;
        float describelable2 = ((describelable + describe1) / 2);
    }


}
