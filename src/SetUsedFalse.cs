/*
 * Clears the multi1Used and multi2Used flags that BuyButtonScript sets.
 */
using UnityEngine;
using Soomla.Store;

public class SetUsedFalse : MonoBehaviour {

	public void Unused () {
		Storage.SetBool("multi1Used", false);
		Storage.SetBool("multi2Used", false);
	}
}
