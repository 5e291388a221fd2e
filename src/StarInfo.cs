/*
 * Shows a star rating. SetStar gives the first num sprites the success icon and hides the rest.
 * StarAnimation plays an effect on the second star for three or more stars. Disabling re-enables
 * every sprite.
 */
using UnityEngine;

public class StarInfo : MonoBehaviour 
{
    public UISprite[] Stars;
    private int num = 0;

    public void SetStar(int num)
    {
        this.num = num;
        // A count above the number of sprites leaves them unchanged, though num is still stored.
        if (num > Stars.Length)
        {
            return;
        }
        for (int i = 0; i < Stars.Length; i++)
        {
            UISprite mStar = Stars[i];
            if (num > i)
            {
                mStar.spriteName = "chenggong_icon_01";
            }
            else
            {
                mStar.enabled = false;
            }
        }
    }

    public void StarAnimation()
    {
        if (num < 3)
            return;
        UIEffectManger.Instance.ClearEffect();
        UIEffectManger.Instance.SetEffectAnchor(Stars[1].gameObject, "Effect/efc_24_ui_sanxing");
    }

    void OnDisable()
    {
        for (int i = 0; i < Stars.Length; i++)
        {
            UISprite mStar = Stars[i];
            mStar.enabled = true;
        }
    }


}
