/*
 * Closes a shop result dialog either one second after it is enabled or at once on click. The
 * ShopListManager close call is chosen by this GameObject's name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CloseShopDailog : MonoBehaviour {
	public CloseShopDailog()
	{	
	}

	void OnEnable()
	{
		StartCoroutine("BuySuccessCoroutine", 1.0f);
	}

	void OnClick()
	{
		Debug.Log("click to dispear");

		if ("BuySuccessPy".Equals(gameObject.name))
		{
			ShopListManager.Instance.CloseRealPay();
		}
		else if ("BuySuccessDialog".Equals(gameObject.name))
		{
			ShopListManager.Instance.CloseBuySuccess();
		}

		// Stopping the timer keeps the same close call from running a second time after a click.
		StopCoroutine("BuySuccessCoroutine");
	}
	
	IEnumerator BuySuccessCoroutine(float delay)
	{
		yield return new WaitForSeconds(delay);

		// A "StrengFull(Clone)" instance is destroyed rather than only closed.
		if (gameObject.name.Equals("StrengFull(Clone)"))
		{
			Destroy(gameObject);
		}

		if ("BuySuccessPy".Equals(gameObject.name))
		{
			ShopListManager.Instance.CloseRealPay();
		}
		else if ("BuySuccessDialog".Equals(gameObject.name))
		{
			ShopListManager.Instance.CloseBuySuccess();
		}
	}
}
