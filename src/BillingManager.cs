/*
 * Connects in-app purchases to the coin balance. Awake initialises the billing library and hooks
 * its events. A completed purchase whose id matches one of the five coin product ids adds that
 * many coins through GameDataController. Ready, restore and failure events are received but change
 * nothing.
 */
using UnityEngine;
using Unibill;

/// <summary>
/// Monobehaviour for 'billing'
/// </summary>
public class BillingManager : MonoBehaviour
{
	public static string coins_10 = "com.welratro.coins10";
	public static string coins_50 = "com.welratro.coins50";
	public static string coins_100 = "com.welratro.coins100";
	public static string coins_500 = "com.welratro.coins500";
	public static string coins_1200 = "com.welratro.coins1200";

	void Awake ()
	{
		// Runs only while the library is not yet initialised, so later instances add no handlers.
		if (!Unibiller.Initialised) {
			// Removing all delegates to avoid exceptions when scene has reloaded.
			Unibiller.onBillerReady -= onBillerReady;
			Unibiller.onTransactionsRestored -= onTransactionsRestored;
			Unibiller.onPurchaseFailed -= HandleonPurchaseFailed;
			Unibiller.onPurchaseComplete -= onPurchased;

			// Adding delegates
			Unibiller.onBillerReady += onBillerReady;
			Unibiller.onTransactionsRestored += onTransactionsRestored;
			Unibiller.onPurchaseFailed += HandleonPurchaseFailed;
			Unibiller.onPurchaseComplete += onPurchased;
			
			Unibiller.Initialise ();
		}
	}

	private void HandleonPurchaseFailed (PurchaseFailedEvent obj)
	{
			
	}

	void onBillerReady (UnibillState state)
	{

	}

	void onTransactionsRestored (bool success)
	{

	}

	void onCancelled (PurchasableItem item)
	{
			
	}

	void onPurchased (PurchasableItem item)
	{
		Debug.Log ("Purchase OK: " + item.Id);
		Debug.Log (string.Format ("{0} has now been purchased {1} times.",
		                          item.name, Unibiller.GetPurchaseCount (item)));

		// Each id is checked with its own if, so an id matching none of the five adds no coins;
		// for example, the 50-coin id adds 50.
		if (item.Id == coins_10) {
			GameDataController.instance.addCoins (10);
		}
		if (item.Id == coins_50) {
			GameDataController.instance.addCoins (50);
		}
		if (item.Id == coins_100) {
			GameDataController.instance.addCoins (100);
		}
		if (item.Id == coins_500) {
			GameDataController.instance.addCoins (500);
		}
		if (item.Id == coins_1200) {
			GameDataController.instance.addCoins (1200);
		}
	}

}
