/*
 * Awake loads the saved language number, and each Update shows the matching entry of texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class language_changer : MonoBehaviour
{
	public static int language_number;
	public string[] texts;

	void Awake()
	{
		language_number = PlayerPrefs.GetInt("language_selected");
	}

	void Update()
	{
		GetComponent<Text>().text = texts[language_number];
	}
}
