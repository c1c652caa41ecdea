// Stand-in for the app store's billing, a host service that cannot be reached from here and is not rebuilt.
// It answers every purchase unpaid; only a test's own call may set Paid, and then it calls back the store's verification(data, signature).
using UnityEngine;

public static class AppStoreBilling {

	public static bool Paid;
	
	public static void Purchase (MonoBehaviour store, string sku) {
		if (Paid) store.Send("verification", sku, "");
	}
}
