/*
 * share_game opens the share address from links through Application.OpenURL.
 */
using UnityEngine;

public class Share : MonoBehaviour
{
	public void share_game()
	{
		Application.OpenURL(links.share_link);
	}
}
