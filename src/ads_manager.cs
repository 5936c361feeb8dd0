/*
 * Shows an ad unless removal was saved, and saves removal after a successful purchase.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ads_manager : MonoBehaviour
{
	void start_ad()
	{
		if(PlayerPrefs.GetInt("remove_ads") != 1)
		{
			Advertisement.Show();
		}
	}

	void buy_remove_ads()
	{
		if(Billing.Buy("remove_ads"))
		{
			PlayerPrefs.SetInt("remove_ads", 1);
		}
	}
}
