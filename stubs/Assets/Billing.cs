// Stand-in for the app store's billing service: every purchase answers unpaid; only a test may set it paid.
using UnityEngine;

public static class Billing
{
	internal static bool paid;

	public static bool Buy(string product)
	{
		Debug.Log("Billing " + product + (paid ? ": paid" : ": unpaid"));
		return paid;
	}
}
