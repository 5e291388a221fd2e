/*
 * Shows a Facebook user's head image on a UITexture.
 */
using UnityEngine;

public class PlayerHeadImgCtl : MonoBehaviour
{

    public UITexture TargetTex;
    public UILabel NameLabel;

    public FaceBookUserInfo facebookinfo;

    public void SetInfo(FaceBookUserInfo info)
    {
        facebookinfo = info;
        // The info is kept even without an image, and the texture then keeps what it showed
        // before.
        if (facebookinfo.HeadImage == null)
        {
            return;
        }
        TargetTex.mainTexture = facebookinfo.HeadImage;

    }

    void Update()
    {

    }
}
