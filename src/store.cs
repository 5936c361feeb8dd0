/*
 * Remembers and hides the panel the store covers; going back hides the store and shows that panel
 * again.
 */
using UnityEngine;

public class store : MonoBehaviour
{
	GameObject prev_panel;

	public void prev_panel_rec(GameObject panel)
	{
		prev_panel = panel;
		panel.SetActive(false);
	}

	public void back_of_store_pressed()
	{
		gameObject.SetActive(false);
		prev_panel.SetActive(true);
	}
}
