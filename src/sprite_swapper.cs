/*
 * Shows off_sprite while music (sprite_swap) or sound (sprite_swap2) is muted, and on_sprite
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class sprite_swapper : MonoBehaviour
{
	public Sprite on_sprite, off_sprite;

	void sprite_swap()
	{
		GetComponent<Image>().sprite = GameManager1.isMusicMute ? off_sprite : on_sprite;
	}

	void sprite_swap2()
	{
		GetComponent<Image>().sprite = GameManager1.isSoundMute ? off_sprite : on_sprite;
	}
}
