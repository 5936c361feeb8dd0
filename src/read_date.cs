/*
 * Awake sets dev_release once today reaches release_date, which is parsed as yyyy-MM-dd; any other
 * format throws.
 */
using System;
using System.Globalization;
using UnityEngine;

public class read_date : MonoBehaviour
{
	public static bool dev_release;
	public string release_date = "2026-01-01";

	void Awake()
	{
		dev_release = DateTime.Today >= DateTime.ParseExact(release_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
	}
}
