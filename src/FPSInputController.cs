/*
 * Routes on-screen shoot and zoom presses to the GunHanddle on this object and sends tutorial
 * messages when the PlayerPrefs key "tut" holds a matching step. Awake caches the gun handle, and
 * Start finds the GUI scripts that Update reads. In main-menu mode, Update sends a fade message
 * when the zoom slider crosses 0.05.
 */
using UnityEngine;
using UnityEngine.UI;


// Require these components when using this script
[RequireComponent (typeof(FPSController))]
public class FPSInputController : MonoBehaviour 
{
	private GunHanddle gunHanddle;
	public TouchScreenVal touchShoot;
	public TouchScreenVal touchZoom;
	public Texture2D ImgButton;
	public Slider zoom_slider;
	InGameGUI gui_script;
	store store_script;
	bool called;
	float rx;
	float ry;
	float native_width = 1280;
	float native_height = 800;
	public float TouchSensMult = 0.05f;
	public GUIStyle zoom_btn;
	public Rect zoom_btnR;
	public GUIStyle shoot_btn;
    public Rect shoot_btnR;
   
	void Start()
    {

		Screen.lockCursor = false;
		gui_script = GameObject.FindGameObjectWithTag("ingamegui").GetComponent<InGameGUI>();
		store_script = GameObject.FindGameObjectWithTag("ingamegui").GetComponent<store>();
		// Scale of the screen against 1280x800; a 1920-wide screen gives rx = 1.5.
		rx = Screen.width / native_width;
		ry = Screen.height / native_height;

	}

	void Awake ()
	{

		gunHanddle = GetComponent<GunHanddle>();

	}


	void Update ()
	{
		if (gui_script.Mode != InGameGUI.mode.MainMenu)
			return;
		// The called flag lets each crossing of 0.05, up or down, send fade_in only once.
		if ((zoom_slider.value >= 0.05f) && !called)
        {
			GameObject.FindGameObjectWithTag("fade").SendMessage("fade_in");
			called = true;
		} else if ((zoom_slider.value < 0.05f) && called) {
			GameObject.FindGameObjectWithTag("fade").SendMessage("fade_in");
			called = false;
		}

	}

	public void shoot_pressed()
    {
       
		gunHanddle.Shoot();
		if (PlayerPrefs.GetInt("tut", 0) == 4) {
			GameObject.FindGameObjectWithTag("tutorial").SendMessage("complete_tut");
		}
	}

    public void zoom_pressed()
    {

		// The tutorial message is sent before the zoom happens.
		if (PlayerPrefs.GetInt("tut", 0) == 2) {
			GameObject.FindGameObjectWithTag("tutorial").SendMessage("zoom_move_tut");
		}
		gunHanddle.Zoom();
	}

}
