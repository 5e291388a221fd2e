/*
 * Hides a shop result dialog one second after it is enabled, or at once on click. It then asks
 * ShopListManager to close the view that matches this GameObject's name, and skips that when no
 * ShopListManager instance exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CloseShopPhysical : MonoBehaviour {
	
	public GameObject buy;
	
	public CloseShopPhysical()
	{
	}
	
	void OnEnable()
	{
		StartCoroutine("BuySuccessCoroutine", 1.0f);
	}
	
	void OnClick()
	{
		gameObject.SetActive(false);
		
		if ("BuySuccessPy".Equals(gameObject.name))
		{
			if(ShopListManager.Instance != null)
			{
				ShopListManager.Instance.CloseRealPay();
			}
		}
		else if ("BuySuccessDialog".Equals(gameObject.name))
		{
			if(ShopListManager.Instance != null)
			{
				ShopListManager.Instance.CloseBuySuccess();
			}
		}
	}

	IEnumerator BuySuccessCoroutine(float delay)
	{
		yield return new WaitForSeconds(delay);
		
		 // When ShopButton.ShopMark or UISign.SignMark is 1, the linked buy object is hidden as
		 // well.
		 if(ShopButton.ShopMark == 1 || UISign.SignMark == 1)
	        {
	            buy.gameObject.SetActive(false);
	        }
		gameObject.SetActive(false);
		
		if ("BuySuccessPy".Equals(gameObject.name))
		{
			if(ShopListManager.Instance != null)
			{
				ShopListManager.Instance.CloseRealPay();
			}
		}
		else if ("BuySuccessDialog".Equals(gameObject.name))
		{
			if(ShopListManager.Instance != null)
			{
				ShopListManager.Instance.CloseBuySuccess();
			}
		}
	}
	void OnDisable()
	{
		// Both close paths deactivate this object and end up here, which stops the pending timer.
		StopCoroutine("BuySuccessCoroutine");
		gameObject.SetActive(false);
	}
}
