/*
 * Removes one multi2 item and one multi3 item from the store inventory.
 */
using UnityEngine;
using Soomla.Store;

public class CancelPurchase : MonoBehaviour {
    public void Cancel() {
		StoreInventory.TakeItem("multi2", 1);
		StoreInventory.TakeItem("multi3", 1);
    }
}
