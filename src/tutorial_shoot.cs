/*
 * Each frame, until a hit is registered, casts a ray from the screen centre out to 2000 units, and
 * on the first object tagged "head" or "chest" locks the player's mouse look and calls the
 * tutorial's shoot_enemy.
 */
using UnityEngine;

public class tutorial_shoot : MonoBehaviour {

	public tutorial tut_script;
	/// <summary>
	/// Once set, it stops all further raycasts.
	/// </summary>
	bool is_hitted;
	MouseLook mouse_look_script;

	// Use this for initialization
	void Start () {

		mouse_look_script = GameObject.FindGameObjectWithTag("Player").GetComponent<MouseLook>();
	}
	
	// Update is called once per frame
	void Update () {


		if (!is_hitted) {
			
			int layerMask = 1 << 8;
			// Inverting the mask lets the ray hit every layer except 8.
			layerMask = ~layerMask;
			Ray ray = Camera.main.ScreenPointToRay (new Vector3(Screen.width/2, Screen.height/2,0.0f));
			RaycastHit raycastHit;
			GameObject hitTarget;
			if (Physics.Raycast (ray.origin, ray.direction * 2000f, out raycastHit, 2000, layerMask))
			{
				hitTarget = raycastHit.transform.gameObject;
			}else
			{
				hitTarget = null; 
			}

			if (hitTarget != null)
			{
				if (hitTarget.tag == "head" || hitTarget.tag == "chest") {

					is_hitted = true;
					mouse_look_script.enabled = false;
					tut_script.shoot_enemy();


				}


			}
		
		}

	}

	/// <summary>
	/// Needs Start to have run, which finds the tagged Player's MouseLook.
	/// </summary>
	public void make_mouse_look_script_false(){

		mouse_look_script.enabled = false;

	}
}
