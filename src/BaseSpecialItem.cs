using UnityEngine;
public abstract class BaseSpecialItem :MonoBehaviour
{
    public GameGrid fatherGrid;
    public eSpecailItem mKind;
    public int mValue;

    public Renderer mrender;
    public abstract void Init ( GameGrid fgrid , eSpecailItem king , int value );
    public abstract void OnIndirictClear ( int level , eItemDesKind edeskind );
    public abstract void OnClear ( int level ,eItemDesKind edeskind);
    public abstract void OnEveryTurn ();
}
