/*
 * A match piece on a GameGrid. Init records its grid and colour kind, takes an ID from the
 * MatchManager's shared counter, initialises movement and sets its material. SetStatus turns it
 * into a special piece by swapping its renderer or material and notifying the MatchManager.
 * AddOneSpecialProperty attaches a property object such as a monster or coin. DoDestroy reports
 * the removal, detaches the piece from its grid cell and destroys it, unless a monster property
 * absorbs the hit or the piece was already destroyed. The file also declares the clear-kind and
 * colour enums.
 */
using UnityEngine;
public class GameItem : MonoBehaviour
{
    public bool CanChoose = true;
    public eItemKind mKind;
    public int mID;
    public bool mCanMove;
    public bool mCanClear;
    public Renderer mrender;
    public GameGrid mGrid;
    public ItemMoveCtl MoveCtl;
    public eItemStatus mItemStatus;
    public bool HaveDes;

    public BaseItemProperty mSpecialProp;

    public Animation mAnim;

    string tl = "xcwtl_icon_{0}";
    string v = "xcw4_icon_{0}";

    string h = "xcw4_icon_{0}10";

    /// <summary>
    /// This is the kind saved at Init so that Resume can restore mKind. ColorClear and Gold
    /// overwrite it with kNone, so after that Resume cannot bring a colour back.
    /// </summary>
    eItemKind oldKind;

    public Material mat;
    public void Init ( eItemKind kind ,
                           GameGrid grid )
    {
        mGrid = grid;
        mKind = kind;
        oldKind = kind;
        mItemStatus = eItemStatus.Normal;

        // SetColor dereferences mrender, so it is skipped when there is no renderer.
        if ( mrender != null )
        {
            SetColor ();
        }

        // The post-increment hands out the counter's current value and advances the shared
        // counter, so each piece created gets the next number.
        mID = MainGameManager.instance.MatchManager.count++;
        MoveCtl = GetComponent<ItemMoveCtl> ();
        // An ItemMoveCtl must be on the same GameObject, because Init is called on the result
        // directly.
        MoveCtl.Init ();

        // This only drops the reference; the property object it pointed to is not destroyed here.
        mSpecialProp = null;
        
    }
    public bool HaveSpecialProp ( eItemproperty prop )
    {
        if ( mSpecialProp == null || mSpecialProp.mKind != prop )
        {
            return false;
        }
        return true;
    }
    public void DoAnim ()
    {
        mAnim.Play ();
    }
    public bool HaveSpecialProp ()
    {
        return mSpecialProp != null;
    }

    public void Resume ()
    {
        mKind = oldKind;
    }
    public void AddOneSpecialProperty ( eItemproperty item )
    {
        GameObject fxMagic = null;
        switch ( item )
        {
            case eItemproperty.none:
                return;
            // magicBall is attached only while the piece is Normal. For any special status, and
            // for kinds with no case, fxMagic stays null and nothing is created.
            case eItemproperty.magicBall:
                if ( mItemStatus == eItemStatus.Normal )
                {
                    fxMagic = MainGameManager.instance.MatchManager.Special_magciBall;
                }
                break;
            case eItemproperty.monster:
                fxMagic = MainGameManager.instance.MatchManager.Special_Monster;
                break;
            case eItemproperty.coin:
                fxMagic = MainGameManager.instance.MatchManager.Special_Coin;
                break;

        }
        // The new property replaces mSpecialProp; any earlier property object is not removed here.
        if ( fxMagic != null )
        {
            GameObject s = (GameObject)GameObject.Instantiate ( fxMagic );
            BaseItemProperty bp = s.GetComponent<BaseItemProperty> ();
            bp.Init ( this , item , 1 );
            mSpecialProp = bp;
        }

    }
    /// <summary>
    /// Loads a prefab by index and parents it at this piece's origin. It copies the current
    /// material and animation clip onto it and keeps its Animation for DoAnim. Then it destroys the
    /// old renderer's GameObject and points mrender at the new renderer.
    /// </summary>
    void CreateSpecialItem ( int index )
    {
        GameObject fx = MainGameManager.instance.LoadGameobjByid ( index );
        fx = GameObject.Instantiate ( fx , Vector3.zero , Quaternion.identity ) as GameObject;
        fx.transform.parent = transform;
        fx.transform.localPosition = Vector3.zero;
        // The copy has to happen before the old renderer's object is destroyed below.
        fx.renderer.material = mrender.material;
        fx.animation.clip = mrender.animation.clip;
        mAnim = fx.animation;
        Destroy ( mrender.gameObject );
        mrender = fx.renderer;
    }
    public void SetStatus ( eItemStatus status )
    {
        // Without a renderer, mItemStatus is left unchanged and no DoItemCreate is sent.
        if ( mrender == null ) return;

        mItemStatus = status;

        switch ( mItemStatus )
        {
            case eItemStatus.HorizontalClear:

                CreateSpecialItem ( 15 );
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound ( gameObject , 20 );
                break;
            case eItemStatus.VerticalClear:

                CreateSpecialItem ( 17 );
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound ( gameObject , 20 );
                
                break;
           
            case eItemStatus.TLClear:
                CreateSpecialItem ( 16 );
                
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound ( gameObject , 23 );
                  
                break;
            case eItemStatus.ColorClear:


                mrender.material = ZendeLix.Singleton<UITextureMgr>.Instance.GetMatByTextureName ( MainGameManager.GetTexturePath ( eTextureName.color_colorItem ) );
                // Both kind fields become kNone, so a later SetColor clears the material and
                // Resume keeps kNone.
                mKind = eItemKind.kNone;
                oldKind = eItemKind.kNone;
                ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound ( gameObject , 24 );
                break;
            case eItemStatus.Gold:


                mrender.material = ZendeLix.Singleton<UITextureMgr>.Instance.GetMatByTextureName ( MainGameManager.GetTexturePath ( eTextureName.glod_item ) );
                mKind = eItemKind.kNone;
                oldKind = eItemKind.kNone;
                break;
        }

        // The report uses the kind as it now stands (kNone for ColorClear and Gold), and it is
        // sent for every status, including those without a case above.
        MainGameManager.instance.MatchManager.DoItemCreate ( mKind , mItemStatus , mGrid.mPosx , mGrid.mPosy );
    }



    public void SetColor ()
    {
        if ( mKind == eItemKind.kNone )
        {
            mrender.material = null;
        }
        else
        {
            // The texture enum index is (kind − 1) × 4: kcolor1 maps to 0, kcolor3 to 8 and
            // kcolor6 to 20.
            mrender.material = ZendeLix.Singleton<UITextureMgr>.Instance.GetMatByTextureName ( MainGameManager.GetTexturePath ( ( eTextureName ) ( ( ( int ) mKind - 1 ) * 4 ) ) );
        }

    }


    public void OnItemArrivePos ()
    {
    }


   

  
 

    public void DoDestroy ( eItemDesKind deskind )
    {
        // A monster property takes the hit instead. The piece stays, HaveDes is not set and
        // nothing is reported.
        if ( HaveSpecialProp ( eItemproperty.monster ) )
        {
            mSpecialProp.OnClear ( 1 );
            return;
        }
        // Destroy only takes effect at the end of the frame, so this flag stops a second call from
        // reporting and destroying twice.
        if ( HaveDes )
        {
            return;
        }

        HaveDes = true;

        MainGameManager.instance.MatchManager.DoItemDestroy ( mKind , mItemStatus , mGrid.mPosx , mGrid.mPosy , deskind );
        // Clearing the cell's reference makes the grid cell read as empty right away.
        mGrid.mItem = null;
        Destroy ( gameObject );
        
        
    }
}


/// <summary>
/// Ways a piece or special item can be cleared, passed to DoItemDestroy and DoSpecialItemDestroy.
/// </summary>
public enum eItemDesKind
{
    kNone = 0,
    Normal = kNone, //普通消除，计分时按 kNone 算
    HorizontalClear,
    VerticalClear,
    TLClear,
    ColorClear,
    SpecialHVHV,
    SpecialTLHV,
    SpecialTLTL,
    SpecialCC,
    ClearGold
}
/// <summary>
/// kNone marks colourless pieces and gets no material in SetColor. The other values feed the (kind
/// − 1) × 4 texture index.
/// </summary>
public enum eItemKind
{
    kNone = 0 ,
    kcolor1 ,
    kcolor2 ,
    kcolor3 ,
    kcolor4 ,
    kcolor5 ,
    kcolor6
}
