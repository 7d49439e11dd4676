// Stand-in for the Unibill billing plug-in, not rebuilt: no store is reached and nothing is ever paid,
// but through completeTestPurchase, which only tests call.
using System;
using System.Collections.Generic;

namespace Unibill
{
	public enum UnibillState
	{
		SUCCESS
	}

	public class PurchasableItem
	{
		public string Id;
		public string name;
	}

	public class PurchaseFailedEvent
	{
	}

	public static class Unibiller
	{
		public static bool Initialised;
		public static event Action<UnibillState> onBillerReady;
		public static event Action<bool> onTransactionsRestored;
		public static event Action<PurchaseFailedEvent> onPurchaseFailed;
		public static event Action<PurchasableItem> onPurchaseComplete;
		private static Dictionary<string, int> purchases = new Dictionary<string, int> ();

		public static void Initialise ()
		{
			Initialised = true;
			if (onBillerReady != null)
				onBillerReady (UnibillState.SUCCESS);
		}

		public static int GetPurchaseCount (PurchasableItem item)
		{
			return purchases.GetValueOrDefault (item.Id);
		}

		// Tests only: completes a purchase of this product id.
		public static void completeTestPurchase (string id)
		{
			purchases [id] = purchases.GetValueOrDefault (id) + 1;
			onPurchaseComplete (new PurchasableItem { Id = id, name = id });
		}
	}
}
