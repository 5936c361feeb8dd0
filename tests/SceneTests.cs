/*
 * Drives the menu and tutorial scenes through Program and checks panels, saved prefs, statics,
 * sprites and logged console lines after each action. Before each test the constructor sends
 * console output into log and clears the prefs, the ad flag and Billing.paid. Parallel runs are
 * off because the scene list, the prefs file and the script flags are shared statics. Several
 * tests reload a scene midway to see what comes back from prefs and statics.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its scene as the example does.
public class SceneTests
{
	readonly StringWriter log = new StringWriter();

	public SceneTests()
	{
		Console.SetOut(log);
		// Deleting the prefs file makes the first Menu load act as a first run.
		PlayerPrefs.DeleteAll();
		Advertisement.isShowing = false;
		Billing.paid = false;
	}

	static T Load<T>(Action build, string holder)
	{
		Program.Load(build);
		return Program.Named(holder).GetComponent<T>();
	}

	static main_menu_1 Menu() => Load<main_menu_1>(Program.Menu, "menu");

	static FPSInputController Tutorial() => Load<FPSInputController>(Program.Tutorial, "Player");

	static bool Active(string name) => Program.Named(name).activeSelf;

	static int Step() => PlayerPrefs.GetInt("tut");

	[Fact]
	public void First_run_shows_languages_later_runs_the_menu_or_weapon_selection()
	{
		Menu();
		Assert.True(Active("languages_panel") && Active("env_obj"));
		Assert.False(Active("main_menu_panel") || Active("adv_panel"));
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		// This reload sees the prefs that the first load saved, so the test expects the main menu
		// instead of the languages panel.
		Menu();
		Assert.True(Active("main_menu_panel") && Active("adv_panel"));
		Assert.False(Active("languages_panel"));
		// The flag is static, so it outlives the next Program.Load, and that steers the third load
		// to weapon selection.
		GameManager1.make_weapon_selection = true;
		Menu();
		Assert.True(Active("Weapon_Selection"));
		Assert.False(Active("main_menu_panel") || Active("adv_panel"));
	}

	[Fact]
	public void Chosen_language_is_shown_and_kept_after_a_restart()
	{
		Menu().language_selection_panel(2);
		Program.Send("Update");
		// Language 2 selects the third entry of the title's texts once an Update has run.
		Assert.Equal("Tireur", Program.Named("title").GetComponent<Text>().text);
		Assert.True(Active("main_menu_panel"));
		// The static is zeroed here so the next assert shows that the reload's Awake restored 2
		// from the saved language_selected key.
		language_changer.language_number = 0;
		Menu().language_change();
		Assert.Equal(2, language_changer.language_number);
		Assert.True(Active("languages_panel"));
	}

	[Fact]
	public void Level_pick_numbers_the_level_by_mission_and_opens_weapon_selection()
	{
		main_menu_1 menu = Menu();
		menu.play_btn_presssed();
		menu.mission_btn_pressed(1);
		menu.level_btn_pressed(4);
		Assert.Equal(34, GameManager.level_no);
		Assert.True(Active("Weapon_Selection"));
		menu.back_of_mission_pressed();
		Assert.True(Active("main_menu_panel"));
	}

	[Fact]
	public void Mute_buttons_save_their_flags_swap_sprites_and_silence_clicks()
	{
		main_menu_1 menu = Menu();
		menu.setting_btn_pressed();
		GameObject music = Program.Named("music"), sound = Program.Named("sound");
		menu.music_clicked(music);
		menu.sound_clicked(sound);
		Assert.True(GameManager1.isMusicMute && GameManager1.isSoundMute);
		Assert.Equal("off", music.GetComponent<Image>().sprite.name);
		AudioSource click = Camera.main.GetComponent<AudioSource>();
		// This is cleared so the assert below shows whether going back played a click while sound
		// was muted.
		click.isPlaying = false;
		menu.back_of_setting_pressed();
		Assert.False(click.isPlaying);
		Assert.True(Active("main_menu_panel"));
		GameManager1.isSoundMute = false;
		// The reload's GameManager1.Awake restores the muted flag from the saved "yes".
		menu = Menu();
		Assert.True(GameManager1.isSoundMute);
		menu.sound_clicked(sound);
		Assert.Equal("no", PlayerPrefs.GetString("Sound"));
		Assert.Equal("on", sound.GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void Exit_asks_for_a_rating_until_rated_then_offers_sharing()
	{
		main_menu_1 menu = Menu();
		menu.exit();
		Assert.True(Active("rate_us_panel"));
		menu.rate_us_btn_pressed();
		menu.exit();
		Assert.True(Active("share_panel"));
		menu.share_game();
		menu.yes_or_no(0);
		foreach (string line in new[] { "OpenURL " + links.rate_us_link, "OpenURL " + links.share_link, "Quit" })
			Assert.Contains(line, log.ToString());
	}

	[Fact]
	public void Link_buttons_open_their_addresses()
	{
		main_menu_1 menu = Menu();
		menu.more_game_pressed();
		menu.open_more_games1();
		menu.privacy_btn();
		menu.fb_btn();
		foreach (string link in new[] { links.more_games_link, links.more_games_link1, links.privacy_link, links.fb_link })
			Assert.Contains("OpenURL " + link, log.ToString());
	}

	[Fact]
	public void Ads_show_where_allowed_until_their_removal_is_paid()
	{
		main_menu_1 menu = Menu();
		menu.setting_btn_pressed();
		Assert.False(Advertisement.isShowing);
		PlayerPrefs.SetInt("Playing_first_time", 0);
		// A far release date makes the rerun Awake set dev_release false; with Playing_first_time
		// at 0, the test then expects the settings button, but not a level pick, to show an ad.
		Program.Named("read_date").GetComponent<read_date>().release_date = "2999-01-01";
		Program.Send("Awake");
		menu.level_btn_pressed(1);
		Assert.False(Advertisement.isShowing);
		menu.setting_btn_pressed();
		Assert.True(Advertisement.isShowing);
		Advertisement.isShowing = false;
		// While Billing.paid is false the purchase fails and show_ads still shows an ad; once it
		// is paid, remove_ads saves 1 and no ad shows.
		menu.remove_ads();
		menu.show_ads();
		Assert.True(Advertisement.isShowing);
		Advertisement.isShowing = false;
		Billing.paid = true;
		menu.remove_ads();
		menu.show_ads();
		Assert.False(Advertisement.isShowing);
	}

	[Fact]
	public void Store_opens_over_the_active_panel_and_returns_to_it()
	{
		main_menu_1 menu = Menu();
		menu.setting_btn_pressed();
		menu.medi_air_add_pressed();
		Assert.False(Active("setting_menu_panel"));
		Program.Named("store_panel").SendMessage("back_of_store_pressed");
		Assert.True(Active("setting_menu_panel") && !Active("store_panel"));
		menu.coins_add_pressed();
		Assert.True(Active("not_enough_panel"));
	}

	[Fact]
	public void Zoom_toggles_the_field_of_view_and_moves_the_tutorial_to_aiming()
	{
		FPSInputController player = Tutorial();
		Assert.True(Active("zoom_panel"));
		player.zoom_pressed();
		Assert.Equal(20, Camera.main.fieldOfView);
		Assert.Equal(3, Step());
		Assert.True(Active("aim_panel") && !Active("zoom_panel"));
		player.zoom_pressed();
		Assert.Equal(60, Camera.main.fieldOfView);
	}

	[Fact]
	public void Aiming_at_the_enemy_off_layer_8_turns_look_off_and_moves_the_tutorial_once()
	{
		Tutorial();
		// The camera looks along +z from the origin, which misses the enemy box, so the step stays
		// 2.
		Program.Send("Update");
		Assert.Equal(2, Step());
		Program.Named("enemy").layer = 8;
		// Forward (1,0,1) normalises to about (0.707,0,0.707); the box spans 9.5 to 10.5 in x and
		// z, so the ray enters it about 13.4 along and the raycast hits.
		Camera.main.transform.forward = new Vector3(1, 0, 1);
		Program.Send("Update");
		Assert.Equal(2, Step());
		Program.Named("enemy").layer = 0;
		Program.Send("Update");
		Assert.False(Program.Named("Player").GetComponent<MouseLook>().enabled);
		Assert.Equal(4, Step());
		Program.Named("tutorial").SendMessage("complete_tut");
		Program.Send("Update");
		Assert.Equal(5, Step());
	}

	[Fact]
	public void Shooting_knocks_out_the_target_and_completes_the_tutorial_only_at_step_4()
	{
		FPSInputController player = Tutorial();
		Camera.main.transform.forward = new Vector3(1, 0, 1);
		// The shot hides the enemy but, at step 2, leaves the tutorial step as it is.
		player.shoot_pressed();
		Assert.False(Active("enemy"));
		Assert.Equal(2, Step());
		PlayerPrefs.SetInt("tut", 4);
		player.shoot_pressed();
		Assert.Equal(5, Step());
		// Reloading with step 5 saved leaves zoom_panel hidden, since Start opens step 2 only when
		// the saved step is below 2.
		Tutorial();
		Assert.Equal(5, Step());
		Assert.False(Active("zoom_panel"));
	}

	[Fact]
	public void Each_slider_crossing_sends_one_fade_in_in_main_menu_mode_only()
	{
		Tutorial();
		CanvasGroup overlay = Program.Named("fade").GetComponent<CanvasGroup>();
		Slider slider = Program.Named("zoom_slider").GetComponent<Slider>();
		// Resets alpha to 0, runs one frame with the given slider value and returns alpha, so a
		// result of 1 means fade_in was sent that frame.
		float Frame(float value)
		{
			overlay.alpha = 0;
			slider.value = value;
			Program.Send("Update");
			return overlay.alpha;
		}
		// With no elapsed time, fade's Update takes nothing off alpha, so only fade_in changes it.
		Time.deltaTime = 0;
		Assert.Equal(1, Frame(0.05f));
		Assert.Equal(0, Frame(0.05f));
		Assert.Equal(1, Frame(0.01f));
		Program.Named("ingamegui").GetComponent<InGameGUI>().Mode = InGameGUI.mode.InGame;
		Assert.Equal(0, Frame(0.5f));
		Time.deltaTime = 0.6f;
		overlay.alpha = 1;
		Program.Send("Update");
		// One frame from 1 with speed 1 and deltaTime 0.6 leaves 1 - 0.6 = 0.4, compared to 3
		// decimals.
		Assert.Equal(0.4f, overlay.alpha, 3);
	}
}
