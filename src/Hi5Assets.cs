using Soomla.Store;
using UnityEngine;

/**
 * Describes all the elements in app store (consumable goods and currencies) that we want to track
 * E.g. Question packs that we want to Test
 */
public class Hi5Assets : IStoreAssets {

	/// <summary>
	/// These IDs double as pack file names; "multi2" must match the CSV name switched to when the
	/// pack is owned.
	/// </summary>
	public const string QUESTION_PACK_2 = "multi2";
	public const string QUESTION_PACK_3 = "multi3";
	public const string QUESTION_PACK_4 = "multi4";
	public const string QUESTION_TEST_2 = "test2";
	public const string QUESTION_TEST_3 = "test3";

    /// <summary>
    /// Soomla reloads its stored asset metadata when this number changes, so raise it after editing
    /// goods.
    /// </summary>
    public int GetVersion() {
        return 6;
    }

    /// <summary>
    /// There are no virtual currencies, currency packs or categories; every good is bought with
    /// real money through the market.
    /// </summary>
    public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[]{};
    }

	#region Question pack goods of type 'Lifetime' (Up for permanent purchase)
    /// <summary>
    /// Lifetime goods are owned at most once, so an owned pack has balance 1, which
    /// ChangeQuestionPack tests for.
    /// </summary>
    public static VirtualGood QUESTIONS_2 = new LifetimeVG(
        "Questions2",                           	// name
        "300 more questions to answer",    			// description
        QUESTION_PACK_2,									// item id in store database 
        new PurchaseWithMarket(QUESTION_PACK_2, 1.2)	// Hi5Assets.QUESTIONS_2 is purchasable for 1.2 in the market
    );
	public static VirtualGood QUESTIONS_3 = new LifetimeVG(
		"Questions3",                           			// name
		"300 more questions to answer",    					// description
		QUESTION_PACK_3,									// item id in store database 
		new PurchaseWithMarket(QUESTION_PACK_3, 1.2)		// Hi5Assets.QUESTIONS_3 is purchasable for 1.2 in the market
	);
	public static VirtualGood QUESTIONS_4 = new LifetimeVG(
		"Questions4",                           			// name
		"300 more questions to answer",    					// description
		QUESTION_PACK_4,									// item id in store database 
		new PurchaseWithMarket(QUESTION_PACK_4, 1.2)		// Hi5Assets.QUESTIONS_4 is purchasable for 1.2 in the market
	);
	#endregion

	#region Question pack goods of type 'Test' (Simulates a one time purchase)
	/// <summary>
	/// These are returned by GetGoods alongside the real packs, so the store registers all five.
	/// </summary>
	public static VirtualGood TEST_2 = new LifetimeVG(
		"Question Test 2",                           		// name
		"300 more questions to answer",    					// description
		QUESTION_TEST_2,									// item id in store database 
		new PurchaseWithMarket(QUESTION_PACK_4, 0.4)			// Hi5Assets.TEST_2 is purchasable for 0.4 (Just for testing purposes!)
	);
	public static VirtualGood TEST_3 = new LifetimeVG(
		"Question Test 3",                           		// name
		"300 more questions to answer",    					// description
		QUESTION_TEST_3,									// item id in store database 
		new PurchaseWithMarket(QUESTION_PACK_4, 0.4)			// Hi5Assets.TEST_3 is purchasable for 0.4 (Just for testing purposes!)
	);
	#endregion

    /// <summary>
    /// Soomla only knows items returned from this array.
    /// </summary>
    public VirtualGood[] GetGoods() {
		return new VirtualGood[] {QUESTIONS_2,QUESTIONS_3,QUESTIONS_4,TEST_2,TEST_3};
    }

	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return new VirtualCurrencyPack[]{};
	}

	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[]{};
	}
}
