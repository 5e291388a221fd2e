/*
 * Passes ID to the shared buy manager's gold purchase with null callbacks.
 */
using UnityEngine;
using ZendeLix;
public class BuyGoldItem : MonoBehaviour
{
	public int ID;
	
	public void BuyItem()
	{
		Singleton<PlayerBuyManager>.Instance.BuyGold(this.ID, null, null);
	}
	
	private void Start()
	{
	}
	
	private void Update()
	{
	}
}
