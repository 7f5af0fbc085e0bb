/*
 * Draws a shutter button and a quit button with the immediate-mode GUI. Pressing the shutter plays
 * a sound, starts a screenshot-saving coroutine and moves both buttons off screen. Update restores
 * the buttons about one second later, with take and time_hide passing the press from OnGUI to that
 * timer.
 */
using UnityEngine;

public class takephotos: MonoBehaviour {

	private bool take = false;
	private Rect rect = new Rect(Screen.width/7*3, Screen.height/11*10, Screen.width/6.5f, Screen.width/6.5f);
	private Rect rect_quit = new Rect(Screen.width/15*13, 30, Screen.width/9, Screen.height/14);

	private bool time_hide = true;
	private float nextFire;
	public  Texture quit;
	public Texture takephoto_button;

	//music
	public AudioSource music_takephotos;

	void Start () {
	}

	void OnGUI()
	{
		if (GUI.Button (rect, takephoto_button, GUIStyle.none))
		{
			// A y of Screen.height puts the button just below the visible screen.
			rect = new Rect(Screen.width/7*3, Screen.height, Screen.width/7, Screen.width/7);
			rect_quit = new Rect(Screen.width, 30, Screen.width/7*6, Screen.height/13);
			take = true;
			music_takephotos.Play ();
			StartCoroutine(ScreenshotManager.Save("拍好玩", "Camera", false));
		}
		if (GUI.Button (rect_quit, quit,GUIStyle.none)) {
			Application.Quit ();
		}
	}

	void Update()
	{
		if (take) {
			// time_hide makes the one-second deadline get set only once per press.
			if (time_hide) {
				nextFire = Time.time + 1f;
				time_hide = false;
			}
			if (Time.time > nextFire) {
				time_hide = true;
				// These are the same rectangles as the field initializers, so both buttons return
				// to their starting spots.
				rect = new Rect (Screen.width / 7 * 3, Screen.height / 11 * 10, Screen.width / 6.5f, Screen.width / 6.5f);
				rect_quit = new Rect (Screen.width / 15 * 13, 30, Screen.width / 9, Screen.height / 14);	
				take = false;
				print ("cao");
			}
		}
	

	}
}
