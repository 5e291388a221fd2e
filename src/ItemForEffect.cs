/*
 * A visual-only effect piece. Init sets its material from a texture name, or hides the mesh for
 * eTextureName.wrong. MoveTo hands the move, starting from Vector3.zero, to its EffctItemMoveCtl
 * together with the completion delegate.
 */
using UnityEngine;
public class ItemForEffect : MonoBehaviour
{
    public MeshRenderer render;
    public EffctItemMoveCtl moveCtl;
    public void Init ( eTextureName texture )
    {
        if ( texture == eTextureName.wrong )
        {
            render.enabled = false;
            return;
        }
        render.material = ZendeLix.Singleton<UITextureMgr>.Instance.GetMatByTextureName ( MainGameManager.GetTexturePath ( texture ) );
    }
    public void MoveTo ( Vector3 targetpos , MoveFunction fun , float duration , EffctItemMoveCtl.MoveOk ok )
    {
        moveCtl.DoMove ( Vector3.zero , targetpos , duration , fun , ok );
    }
}
