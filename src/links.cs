/// <summary>
/// Static addresses handed to Application.OpenURL by Share and, as the tests check, by the menu's
/// rating, more-games, privacy and social buttons.
/// </summary>
public class links
{
	public static string rate_us_link = "market://details?id=com.example.sniper";
	public static string more_games_link = "market://search?q=pub:Example";
	public static string more_games_link1 = "https://example.com/games";
	public static string privacy_link = "https://example.com/privacy";
	public static string fb_link = "https://example.com/facebook";
	public static string share_link = "https://example.com/store/com.example.sniper";
}
