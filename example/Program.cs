// The engine's part: builds a scene, starts its scripts, runs a frame a typed line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Step's GetField and GetMethod use these flags, so a typed line can also reach private and static
/// members, such as the private receivers fade_in or Click.
/// </summary>
public static class Program
{
	const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

	/// <summary>
	/// Searches the scene list, which holds inactive objects too and runs newest first, so with a
	/// duplicate name the newest object wins; no match gives null.
	/// </summary>
	public static GameObject Named(string name) => GameObject.scene.Find(g => g.name == name);

	static GameObject Make(string name, string tag = "Untagged", bool active = true)
	{
		// An object made inactive stays in the scene list, so Named still finds it, but Send
		// passes it over.
		GameObject g = new GameObject(name) { tag = tag };
		g.SetActive(active);
		return g;
	}

	static void MakeCamera()
	{
		// Camera.main looks up this tag, and click_sound plays the AudioSource added beside it.
		GameObject camera = Make("camera", "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<click_sound>();
	}

	public static void Menu()
	{
		MakeCamera();
		GameObject manager = Make("GameManager");
		manager.AddComponent<GameManager>();
		manager.AddComponent<GameManager1>();
		Make("read_date").AddComponent<read_date>();
		Make("ads_obj", "ads_obj").AddComponent<ads_manager>();
		Make("share").AddComponent<Share>();
		main_menu_1 menu = Make("menu").AddComponent<main_menu_1>();
		// Each GameObject field of main_menu_1 gets an inactive object named after the field; only
		// store_panel is tagged store.
		foreach (FieldInfo field in typeof(main_menu_1).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			field.SetValue(menu, Make(field.Name, field.Name == "store_panel" ? "store" : "Untagged", false));
		menu.store_panel.AddComponent<store>();
		foreach (string name in new[] { "music", "sound" })
		{
			GameObject button = Make(name);
			button.AddComponent<Image>();
			sprite_swapper swapper = button.AddComponent<sprite_swapper>();
			swapper.on_sprite = new Sprite { name = "on" };
			swapper.off_sprite = new Sprite { name = "off" };
		}
		GameObject title = Make("title");
		title.AddComponent<Text>();
		// Text shows texts[language_number], so these three entries cover language numbers 0 to 2.
		title.AddComponent<language_changer>().texts = new[] { "Sniper", "Francotirador", "Tireur" };
	}

	public static void Tutorial()
	{
		MakeCamera();
		GameObject gui = Make("ingamegui", "ingamegui");
		gui.AddComponent<InGameGUI>();
		gui.AddComponent<store>();
		GameObject fader = Make("fade", "fade");
		// Alpha starts at 0, so the overlay stays transparent until something sends fade_in.
		fader.AddComponent<CanvasGroup>().alpha = 0;
		fader.AddComponent<fade>();
		tutorial tut = Make("tutorial", "tutorial").AddComponent<tutorial>();
		// The order matters: tutorial shows panel step minus 2, so zoom_panel is step 2 and
		// done_panel is step 5.
		tut.tut_panels = new[] { "zoom_panel", "aim_panel", "shoot_panel", "done_panel" }.Select(n => Make(n, active: false)).ToArray();
		// A 1 by 2 by 1 box centred at x 10, z 10, which lies off the line the camera sees along
		// +z by default.
		Make("enemy", "head").AddComponent<Collider>().bounds = new Bounds(new Vector3(10, 0, 10), new Vector3(1, 2, 1));
		GameObject player = Make("Player", "Player");
		player.AddComponent<MouseLook>();
		player.AddComponent<GunHanddle>();
		player.AddComponent<FPSController>();
		player.AddComponent<FPSInputController>().zoom_slider = Make("zoom_slider").AddComponent<Slider>();
		player.AddComponent<tutorial_shoot>().tut_script = tut;
	}

	// Sends a message to every active object, as the engine does with Awake, Start and Update.
	public static void Send(string message)
	{
		// ToArray copies the list first, so handlers that create objects do not disturb the loop;
		// objects are visited newest first, and an object without the method is no error.
		foreach (GameObject g in GameObject.scene.Where(g => g.activeSelf).ToArray())
			g.SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// A Vector3 is typed as x,y,z, such as 1,0,1, and an enum by its member name; GameObject text
	/// goes through Named, and other types go through Convert, so 2 becomes an int.
	/// </summary>
	static object Parse(string text, Type type)
	{
		if (type == typeof(Vector3))
		{
			float[] xyz = text.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
			return new Vector3(xyz[0], xyz[1], xyz[2]);
		}
		if (type.IsEnum)
			return Enum.Parse(type, text);
		return type == typeof(GameObject) ? Named(text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	// OBJECT METHOD [ARG] presses a button; set OBJECT FIELD VALUE and get OBJECT FIELD reach its scripts' fields.
	public static void Step(string line)
	{
		// A blank line leaves no words, so words[0] throws and Main prints the error.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		bool set = words[0] == "set", get = words[0] == "get";
		string name = words[set || get ? 1 : 0];
		GameObject target = Named(name);
		if (target == null)
		{
			Console.WriteLine("no object named " + name);
			return;
		}
		Component[] scripts = target.GetComponents(typeof(Component));
		if (set || get)
		{
			foreach (Component script in scripts)
			{
				// Every component that declares the field is set or printed, not just the first;
				// if none has it, nothing is printed.
				FieldInfo field = script.GetType().GetField(words[2], any);
				if (field != null && set)
					field.SetValue(script, Parse(words[3], field.FieldType));
				else if (field != null)
					Console.WriteLine(script.GetType().Name + "." + field.Name + " = " + field.GetValue(script));
			}
		}
		else
		{
			// The first script that has the method decides whether an argument is parsed, so menu
			// language_selection_panel 2 passes the int 2; with no such method SendMessage logs an
			// error.
			MethodInfo method = scripts.Select(s => s.GetType().GetMethod(words[1], any)).FirstOrDefault(m => m != null);
			ParameterInfo[] parameters = method?.GetParameters();
			target.SendMessage(words[1], parameters?.Length > 0 ? Parse(words[2], parameters[0].ParameterType) : null);
		}
		// Each line ends with one Update frame; the active list is reversed so it prints oldest
		// first.
		Send("Update");
		Console.WriteLine("active: " + string.Join(" ", GameObject.scene.Where(g => g.activeSelf).Reverse()));
	}

	public static void Load(Action build)
	{
		// Clearing drops the old objects, but static fields such as level_no and the mute flags
		// keep their values.
		GameObject.scene.Clear();
		build();
		// Awake reaches every active object before any Start, as in the engine.
		Send("Awake");
		Send("Start");
	}

	static void Main(string[] args)
	{
		Load(args.FirstOrDefault() == "tutorial" ? Tutorial : Menu);
		for (string line; (line = Console.ReadLine()) != null;)
		{
			try
			{
				Step(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("cannot run that line: " + e.Message);
			}
		}
	}
}
