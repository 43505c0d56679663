using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;
using Soomla;

public class Hi5Billing : MonoBehaviour {
	
	/// <summary>
	/// Subscribe to initialization before calling Initialize so the initialized event is not
	/// missed.
	/// </summary>
	void Start() {
		
		// Notice you send the StoreEvents the function that will handle events.
		StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;
		
		// Initializes the store with the given assets.
		SoomlaStore.Initialize(new Hi5Assets());
		// The purchase and error handlers only fire later, on a purchase or a failure.
		StoreEvents.OnMarketPurchase += OnMarketPurchase;

		StoreEvents.OnUnexpectedStoreError += OnUnexpectedStoreError;
	}
	
	/// <summary>
	/// Called when a purchase from the market is successful. Handles the result as required
	/// </summary>
	/// <param name="pvi">return value: the purchased item</param>
	/// <param name="payload">return value: the payload given when the item was requested</param>
	/// <param name="extra">return value: extra parameters such as receipt, signature, etc</param>
	public void OnMarketPurchase (PurchasableVirtualItem pvi , string payload , Dictionary<string,string> extra) {
		// A purchase switches packs only if the previous pack is already used up. Otherwise
		// ChangeQuestionPack switches when questions run low. Other IDs do nothing.
		switch (pvi.ID) {
		case Hi5Assets.QUESTION_PACK_2:	// If Question pack 2 is bought, set the current question pack to multi2
			// A missing key would already read as false in GetBool; HasKey adds an explicit check.
			if (Storage.HasKey("multi1Used") && Storage.GetBool("multi1Used")) {
				// Set the current data file to multi2
				QuestionSetInfo.SetCurrentCsvFileName("multi2");
				// Refresh the question handler in memory, so from this point on it uses that data file
				CSVQuestionHandler.Init();	
			}
			break;
		case Hi5Assets.QUESTION_PACK_3:	// If Question pack 3 is bought, set the current question pack to multi3
			if (Storage.HasKey("multi2Used") && Storage.GetBool("multi2Used")) {
				// Set the current data file to multi3
				QuestionSetInfo.SetCurrentCsvFileName("multi3");
				// Refresh the question handler in memory, so from this point on it uses that data file
				CSVQuestionHandler.Init();	
			}
			break;
		}
	}

	/// <summary>
	/// Raises the unexpected store error event.
	/// </summary>
	/// <param name="errorCode">Error code.</param>
	public void OnUnexpectedStoreError(int errorCode) {
		// Logged only; the player is not told.
		SoomlaUtils.LogError("ExampleEventHandler", "error with code: " + errorCode);
	}

	/// <summary>
	/// Called when the store is initialized. This function handles the result.
	/// </summary>
	public void OnSoomlaStoreInitialized() {
		Debug.Log ("Soomla store initialized");
	}
}
