/*
 * On Click, plays this object's AudioSource unless sound is muted.
 */
using UnityEngine;

public class click_sound : MonoBehaviour
{
	void Click()
	{
		if(!GameManager1.isSoundMute)
		{
			GetComponent<AudioSource>().Play();
		}
	}
}
