/*
 * Fills the suit info panel: SetSeleModel shows the current role's icon and the suit's first two
 * words, and Close plays a sound and hides the panel.
 */
using UnityEngine;
using ZendeLix;

public class StartSuitInfo : MonoBehaviour {
    
    public UITexture NameUsp;
    public UILabel L1;
    public UILabel L2;
    /// <summary>
    /// 设置当前获取的皮肤
    /// </summary>
    /// <param name="model"></param>
    void SetSeleModel(ModelSuitProperty model)
    {
        ModelRole mr = Singleton<DataManager>.Instance.GetModel<ModelRole>((int)EDataModelID.Role, RoleManager.Instance.CurRoleId);
        NameUsp.mainTexture = Singleton<UITextureMgr>.Instance.GetTexture(mr.Icon);
        NameUsp.MakePixelPerfect();
        // model.Word needs at least two entries.
        L1.text = WordTool.Instance.GetWord(model.Word[0]);
        L2.text = WordTool.Instance.GetWord(model.Word[1]);
    }
    public void Close(){
        PlaySoundManager.Instance.PlaySound(42,8);
        gameObject.SetActive(false);
    }
}
