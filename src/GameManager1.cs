/*
 * Awake reads the saved music and sound mute flags; a stored "yes" means muted.
 */
using UnityEngine;

public class GameManager1 : MonoBehaviour
{
	public static bool make_weapon_selection, isMusicMute, isSoundMute;

	void Awake()
	{
		isMusicMute = PlayerPrefs.GetString("Music") == "yes";
		isSoundMute = PlayerPrefs.GetString("Sound") == "yes";
	}
}
