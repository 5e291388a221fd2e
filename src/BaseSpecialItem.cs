/*
 * Abstract base for special pieces sitting on a GameGrid. Subclasses implement Init, the two clear
 * reactions and a per-turn hook. They can use SetOnGrid to record the grid, kind and layer count
 * and to position themselves, and Hit to remove one layer at a time. When Hit removes the last
 * layer, it reports the kind and grid coordinates to the MatchManager and then destroys the
 * object.
 */
using UnityEngine;

/// <summary>
/// BaseSpecialItem。 包含一些行为。但形状和ID没有被提及
/// </summary>
public abstract class BaseSpecialItem :MonoBehaviour
{
    public GameGrid fatherGrid;
    public eSpecailItem mKind;
    public int mValue;
    public eSpecailItem mItemKind { get; set; }
    public float OffSetZ
    {
        get
        {
            return 20;
        }
    }

    public Renderer mrender;
    public abstract void Init ( GameGrid fgrid , eSpecailItem king , int value );
    public abstract void OnIndirictClear ( int level , eItemDesKind edeskind );
    public abstract void OnClear ( int level ,eItemDesKind edeskind);
    public abstract void OnEveryTurn ();

    /// <summary>
    /// 放到格子上：z 向前 OffSetZ
    /// </summary>
    protected void SetOnGrid ( GameGrid fgrid , eSpecailItem king , int value , Vector3 offset )
    {
        fatherGrid = fgrid;
        mKind = king;
        mValue = value;
        // The position comes from the grid's localPosition, so the item and grid are assumed to
        // share a parent. Vector3.back times 20 gives a z shift of -20.
        transform.localPosition = fgrid.transform.localPosition + offset + Vector3.back * OffSetZ;
        gameObject.name = king.ToString ();
    }

    /// <summary>
    /// 打掉一层；打光时通过 MatchManager 报告被消除并销毁自己，返回是否打光
    /// </summary>
    protected bool Hit ( eItemDesKind edeskind )
    {
        // A value already at zero or below returns false untouched, so a second hit cannot report
        // the same destruction again.
        if ( mValue <= 0 )
        {
            return false;
        }
        // For example, with mValue 2 the first hit leaves 1 and returns false, and the second
        // reaches 0, reports, destroys and returns true.
        mValue--;
        if ( mValue > 0 )
        {
            return false;
        }
        MainGameManager.instance.MatchManager.DoSpecialItemDestroy ( mKind , fatherGrid.mPosx , fatherGrid.mPosy , edeskind );
        Destroy ( gameObject );
        return true;
    }
}
