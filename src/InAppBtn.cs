/*
 * Asks OpenIAB to buy a SKU; only if paid, it sets Car0, Car1 and so on to 1, stopping at the
 * first missing key.
 */
using UnityEngine;

public class InAppBtn : MonoBehaviour {

	public void PurchaseCall (string sku) {
		if (!OpenIAB.purchaseProduct (sku)) {
			Debug.Log ("Purchase of " + sku + " was not paid");
			return;
		}
		for (int i = 0; PlayerPrefs.HasKey ("Car" + i); i++) {
			PlayerPrefs.SetInt ("Car" + i, 1);
		}
	}
}
