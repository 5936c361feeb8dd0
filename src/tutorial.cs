/*
 * Saves steps 2 to 5 under "tut" and shows only the panel at index step minus 2; Start opens step
 * 2 only when the saved step is below 2.
 */
using UnityEngine;

public class tutorial : MonoBehaviour
{
	// One panel a step: zoom (2), aim (3), shoot (4), done (5).
	public GameObject[] tut_panels;

	void Start()
	{
		if(PlayerPrefs.GetInt("tut") < 2)
		{
			show_step(2);
		}
	}

	public void zoom_move_tut()
	{
		show_step(3);
	}

	public void shoot_enemy()
	{
		show_step(4);
	}

	public void complete_tut()
	{
		show_step(5);
	}

	void show_step(int step)
	{
		PlayerPrefs.SetInt("tut", step);
		for(int i = 0; i < tut_panels.Length; i++)
		{
			tut_panels[i].SetActive(i == step - 2);
		}
	}
}
