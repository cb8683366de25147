// Stand-in for the store's billing plug-in (billing is not rebuilt here): it logs each purchase asked
// for and answers unpaid. Only a test's own call sets paid; then it sends PurchaseSuccessful(id) back to
// the object that asked, as a store plug-in does.
using UnityEngine;

public static class Billing
{
	public static bool paid;

	public static void Purchase(string id, GameObject receiver)
	{
		Debug.Log("Billing.Purchase " + id + (paid ? ": paid" : ": unpaid"));
		if (paid)
			receiver.SendMessage("PurchaseSuccessful", id);
	}
}
