using UnityEngine;

/// <summary>
/// BaseSpecialItem。 包含一些行为。但形状和ID没有被提及
/// </summary>
public class BaseSpecialItem : MonoBehaviour
{
    public int mValue { get; set; }
    public GameGrid fatherGrid { get; set; }
    public eSpecailItem mItemKind { get; set; }
    public float OffSetZ
    {
        get
        {
            return 20;
        }
    }

	public virtual void Init(GameGrid fat, eSpecailItem kind,int value)
	{
		fatherGrid = fat;
		mItemKind = kind;
	}
    public virtual void OnClear(int value,eItemDesKind deskind)
	{

	}

	public virtual void OnIndirictClear(int value,eItemDesKind deskind)
    {
       
	}
	public virtual void OnEveryTurn()
	{
		
	}
}
