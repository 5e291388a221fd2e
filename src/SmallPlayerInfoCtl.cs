/*
 * Fills a small friend card: SetInfo records the user's ID and name and picks a finished or
 * unfinished label, and SetHeadImg later sets the picture only for that same ID.
 */
using UnityEngine;
using ZendeLix;

public class SmallPlayerInfoCtl : MonoBehaviour {

    public UITexture headImg;
    public UILabel lblName;
    public UILabel lblScore;

    public string ID;

    /// <summary>
    /// 设置头像
    /// </summary>
    public void SetHeadImg(FaceBookUserInfo user)
    {
        // Drops an image meant for a different user; SetInfo must run first, or ID won't match.
        if (!user.ID.Equals(this.ID))
        {
            Debug.Log("ID error, user" + user.Name + "to " + lblName.text);
            return;
        }
        headImg.mainTexture = user.HeadImage;
    }

    public void SetInfo(FaceBookUserInfo user)
    {
        ID = user.ID;
        lblName.text = user.Name;
        int level = PlayerInfo.GetInstence().CurLevelInfo.LevelID;
        // HighScore is compared with the current level ID: HighScore 5 at level 7 shows word 316,
        // at level 5 word 315.
        if (user.HighScore < level)
        {
                //未完成
            lblScore.text = Singleton<WordTool>.Instance.GetWord(316);  
        }
        else
        {
                //完成
            lblScore.text = Singleton<WordTool>.Instance.GetWord(315);
        }
    }



}
