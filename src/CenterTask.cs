/*
 * Estimates half the combined width of the task icon and its description, taking the text width as
 * character count times font size.
 */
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
        float iconWidth = icon.localSize.x;
        float describeWidth = describe.text.Length * describe.fontSize;
        float halfWidth = ((iconWidth + describeWidth) / 2);
    }


}
