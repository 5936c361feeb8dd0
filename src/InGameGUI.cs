/*
 * Records whether the GUI is in main menu or in-game mode.
 */
using UnityEngine;

public class InGameGUI : MonoBehaviour
{
	public enum mode { MainMenu, InGame }
	public mode Mode;
}
