using UnityEngine;
using UnityEngine.UI;
using System.Text;
using ArabicSupport;
using UnityEngine.Advertisements;

public class main_menu_1  : MonoBehaviour
{
	private bool isMusicMute;
	private bool isSoundMute;

	//gameobjects
	public GameObject level_selection_panel, setting_menu_panel, main_menu_panel, mission_selection_panel, Weapon_Selection, rate_us_panel, adv_panel, languages_panel, share_panel, not_enough_panel, store_panel, close_btn, want_to_rate;
	private int levels_unlocked = 1;
	private int level_no;
	GameObject ads_obj;
	bool once,first_time;
	public GameObject env_obj;
	public static int mission_no=0;

	void Awake()
	{
		#if IOS
		if(Screen.width>=1536)
		{
			GameObject.Find("game_background").transform.localScale = new Vector3(1.02f,1.02f,1.02f);
		}
		#endif	
	}
	

	// Use this for initialization
	void Start()
	{
		//****** Player Preferences 			
		set_player_prefs();	

		/////////////first time language panel show
		if(!PlayerPrefs.HasKey("first_time"))
		{
			PlayerPrefs.SetInt("first_time",1);
			languages_panel.SetActive(true);
			first_time=true;
		}
		else
		{
			main_menu_panel.SetActive(true);
		}
		//////

		if(!PlayerPrefs.HasKey("yes_no_rate_us"))
		{
			PlayerPrefs.SetInt("yes_no_rate_us",1);
		}
		//// Music And Sound PlayerPrefs
		if(PlayerPrefs.GetString("Music")=="yes")
		{
			isMusicMute= true;
		}
		else
		{ 
			isMusicMute= false;
		}
		if(PlayerPrefs.GetString("Sound")=="yes")
		{
			isSoundMute= true;
		}
		else 
		{ 
			isSoundMute= false;
		}
		///Levels Unlocked
		if(!PlayerPrefs.HasKey("levels_unlocked"))
		{
			PlayerPrefs.SetInt("levels_unlocked",1);
		}
		levels_unlocked =PlayerPrefs.GetInt("levels_unlocked");
		//----------

		if(GameManager1.make_weapon_selection == true)
		{
			GameManager1.make_weapon_selection = false;
			main_menu_panel.SetActive(false);
			close_btn.SetActive(false);
			Weapon_Selection.SetActive(true);
		}
		else if(first_time==false){adv_panel.SetActive(true);}

		if(GameObject.FindGameObjectWithTag("ads_obj") !=null)
		{
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}

		if(env_obj!=null)
		{
			env_obj.SetActive(true);
		}
		else
		{
			Debug.Log("main_menu env_obj is missing");
		}

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	public void play_btn_presssed()
	{
		main_menu_panel.SetActive(false);
		adv_panel.SetActive(false);
		mission_selection_panel.SetActive(true);
		Camera.main.SendMessage("Click");
		close_btn.SetActive(false);
	}

	public void show_pop_up()
	{
		rate_us_panel.SetActive(true);
	}

	public void yes_or_no(int answer)
	{
		if(answer==1)
		{
			want_to_rate.SetActive(false);
			PlayerPrefs.SetInt("yes_no_rate_us",1);
			show_pop_up();
		}
		else if(answer==0)
		{
			want_to_rate.SetActive(false);
			PlayerPrefs.SetInt("yes_no_rate_us",0);
			Application.Quit();
		}
	}

	public void setting_btn_pressed()
	{
		if(PlayerPrefs.GetInt("Playing_first_time",0)==0)
		{
			show_ads();
		}
		main_menu_panel.SetActive(false);
		close_btn.SetActive(false);
		adv_panel.SetActive(true);
		setting_menu_panel.SetActive(true);
		Camera.main.SendMessage("Click");
	}

	public void exit()
	{
		if(read_date.dev_release== true && PlayerPrefs.GetInt("Playing_first_time",0)==0)
		{
			show_ads();
		}


		if(PlayerPrefs.GetInt("rate_us_pressed")==1)
		{
			share_panel.SetActive(true);
		}
		else if(once==false && PlayerPrefs.GetInt("yes_no_rate_us")==-1)
		{
			want_to_rate.SetActive(true);
				once=true;
		}
		else if(PlayerPrefs.GetInt("yes_no_rate_us")==1)
		{
			show_pop_up();
		}
		else
		{
			share_panel.SetActive(true);
		}
	}

	public void rate_us_btn_pressed()
	{
		Application.OpenURL(links.rate_us_link);
		PlayerPrefs.SetInt("rate_us_pressed",1);
		Camera.main.SendMessage("Click");

	}

	public void more_game_pressed()
	{
		#if OUYA
		Ouya_Manager.ouyaFacade.SendMessage("store");
		#else
		Application.OpenURL(links.more_games_link); 
		#endif

		Camera.main.SendMessage("Click");
	}

	public void mission_btn_pressed(int mission_no_pressed)
	{
		mission_no = mission_no_pressed;
		level_selection_panel.SetActive(true);
		Camera.main.SendMessage("Click");
	}
	public void back_of_mission_pressed()
	{
		close_btn.SetActive(true);
		main_menu_panel.SetActive(true);
		level_selection_panel.SetActive(false);
		adv_panel.SetActive(true);
		mission_selection_panel.SetActive(false);
		Camera.main.SendMessage("Click");
		
	}
	public void level_btn_pressed(int level_no_pressed)
	{
		level_no = level_no_pressed;
		level_no = level_no + mission_no * 30;
		mission_selection_panel.SetActive(false);
		GameManager.level_no = level_no;
		level_selection_panel.SetActive(false);
		if(read_date.dev_release== true && PlayerPrefs.GetInt("Playing_first_time",0)==0)
		{
			show_ads();
		}
		Weapon_Selection.SetActive(true);
		Camera.main.SendMessage("Click");
	}

	public void back_of_level_selection_pressed()
	{
		level_selection_panel.SetActive(false);
		mission_selection_panel.SetActive(true);
		Camera.main.SendMessage("Click");
	}

	public void music_clicked(GameObject button_clicked)
	{
		if(!isMusicMute)
		{
			Camera.main.SendMessage("Click");
			isMusicMute=true;
			PlayerPrefs.SetString("Music", "yes");
			GameManager1.isMusicMute = true;
		}
		else
		{
			Camera.main.SendMessage("Click");

			isMusicMute=false;
			PlayerPrefs.SetString("Music", "no");
			GameManager1.isMusicMute = false;

		}
		button_clicked.SendMessage("sprite_swap");

	}
	public void sound_clicked(GameObject sound_btnClicked)
	{
		if(!isSoundMute)
		{
			Camera.main.SendMessage("Click");

			isSoundMute=true;
			PlayerPrefs.SetString("Sound", "yes");
			GameManager1.isSoundMute = true;

		}
		else
		{
			Camera.main.SendMessage("Click");

			isSoundMute=false;
			PlayerPrefs.SetString("Sound", "no");
			GameManager1.isSoundMute = false;

		}
		sound_btnClicked.SendMessage("sprite_swap2");

	}

	public void back_of_setting_pressed()
	{
		setting_menu_panel.SetActive(false);
		main_menu_panel.SetActive(true);
		close_btn.SetActive(true);
		Camera.main.SendMessage("Click");
	}
	public void coins_add_pressed()
	{
		adv_panel.SetActive(false);
		not_enough_panel.SetActive(true);
	}
/////---Ads----
	public void show_ads()
	{
		if(ads_obj != null)
		{
			ads_obj.SendMessage("start_ad");
		}
	}
	public void open_more_games1()
	{
		#if OUYA
		Ouya_Manager.ouyaFacade.SendMessage("store");
		#else
		Application.OpenURL(links.more_games_link1);
		#endif
	}

	public void language_selection_panel(int lang_id)
	{
		PlayerPrefs.SetInt("language_selected", lang_id);
		language_changer.language_number = lang_id;
		languages_panel.SetActive(false);
		main_menu_panel.SetActive(true);
		close_btn.SetActive(true);
		adv_panel.SetActive(true);
	}

	public void language_change()
	{
		languages_panel.SetActive(true);
		main_menu_panel.SetActive(false);
		close_btn.SetActive(false);
		adv_panel.SetActive(false);
	}
	public void share_game()
	{
		Share sharing_button = FindObjectOfType(typeof(Share)) as Share;
		sharing_button.share_game();
	}

	public void share_close_main_menu_pressed()
	{
		Application.Quit();
	}

	public void privacy_btn()
	{
		Application.OpenURL(links.privacy_link);
	}

	public void fb_btn()
	{
		Application.OpenURL(links.fb_link);
	}

	void set_player_prefs()
	{
		if(!PlayerPrefs.HasKey("total_coins"))
		{
			PlayerPrefs.SetInt("total_coins",5);
		}
		if(!PlayerPrefs.HasKey("air_strike_count"))
		{
			PlayerPrefs.SetInt("air_strike_count",2);
		}
		if(!PlayerPrefs.HasKey("medic_pack_count"))
		{
			PlayerPrefs.SetInt("medic_pack_count",2);
		}
		if(!PlayerPrefs.HasKey("armour_selected"))
		{
			PlayerPrefs.SetInt("armour_selected",-1);
		}
		if(!PlayerPrefs.HasKey("armour_equipped"))
		{
			PlayerPrefs.SetInt("armour_equipped",0);
		}
		if(!PlayerPrefs.HasKey("rate_us_pressed"))
		{
			PlayerPrefs.SetInt("rate_us_pressed",0);
		}
		if(!PlayerPrefs.HasKey("tut"))
		{
			PlayerPrefs.SetInt("tut",0);
		}
		if(!PlayerPrefs.HasKey("Playing_first_time"))
		{
			PlayerPrefs.SetInt("Playing_first_time",1);
		}
	}

	public void remove_ads()
	{
		if(ads_obj ==null)
		{
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}
		if(ads_obj !=null)
		{
			ads_obj.SendMessage("buy_remove_ads");
		}

	}

	public void medi_air_add_pressed()
	{
		adv_panel.SetActive(false);
		store_panel.SetActive(true);

		if(main_menu_panel.activeInHierarchy)
		{
			GameObject.FindGameObjectWithTag("store").SendMessage("prev_panel_rec",main_menu_panel);
		}
		if(setting_menu_panel.activeInHierarchy)
		{
			GameObject.FindGameObjectWithTag("store").SendMessage("prev_panel_rec",setting_menu_panel);
		}
		if(Weapon_Selection.activeInHierarchy)
		{
			GameObject.FindGameObjectWithTag("store").SendMessage("prev_panel_rec",Weapon_Selection);
		}
		if(mission_selection_panel.activeInHierarchy)
		{
			GameObject.FindGameObjectWithTag("store").SendMessage("prev_panel_rec",mission_selection_panel);
		}
		if(level_selection_panel.activeInHierarchy)
		{
			GameObject.FindGameObjectWithTag("store").SendMessage("prev_panel_rec",level_selection_panel);
		}
	}


}
