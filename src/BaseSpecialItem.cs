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
}
