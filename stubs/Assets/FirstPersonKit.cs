// Stand-in for the first-person kit and the standard MouseLook: the members the game's scripts call.
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public float zoom_fov = 20;
	float normal_fov;
	bool zoomed;

	// Knocks out what the ray through the screen's centre hits.
	public void Shoot()
	{
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
		RaycastHit hit;
		if (Physics.Raycast(ray.origin, ray.direction, out hit, 2000, ~0))
			hit.transform.gameObject.SetActive(false);
	}

	public void Zoom()
	{
		if (!zoomed)
			normal_fov = Camera.main.fieldOfView;
		zoomed = !zoomed;
		Camera.main.fieldOfView = zoomed ? zoom_fov : normal_fov;
	}
}

public class FPSController : MonoBehaviour { }

public class TouchScreenVal { }

public class MouseLook : MonoBehaviour { }
