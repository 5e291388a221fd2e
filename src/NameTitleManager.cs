/*
 * Keeps the player's title: Start applies the title saved in PlayerPrefs under nameTitle, or the
 * default when none is saved, and SetTex applies and saves a new one.
 */
using UnityEngine;

// 称号名称管理
public class NameTitleManager : MonoBehaviour {

    public static NameTitleManager instance;

    void Start()
    {
        instance = this;
        if (!PlayerPrefs.HasKey("nameTitle"))
        {
            //默认称号
            SetQuadTexture.instance.NameTitle("zjm_ch_01");
        }
        else
        {
            string nameTitle = PlayerPrefs.GetString("nameTitle");
            SetTex(nameTitle);
        }
    }

    /// <summary>
    /// 设置称号
    /// </summary>
    public void SetTex(string name)
    {
        SetQuadTexture.instance.NameTitle(name);
        // Saving here lets the next Start restore this title; the default path saves nothing.
        PlayerPrefs.SetString("nameTitle", name);
    }
}
