/*
 * fade_in sets full opacity; each Update lowers alpha by deltaTime times speed, stopping at zero.
 */
using System;
using UnityEngine;

public class fade : MonoBehaviour
{
	public float speed = 1;

	void fade_in()
	{
		GetComponent<CanvasGroup>().alpha = 1;
	}

	void Update()
	{
		CanvasGroup group = GetComponent<CanvasGroup>();
		group.alpha = Math.Max(0, group.alpha - Time.deltaTime * speed);
	}
}
