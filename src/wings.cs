using UnityEngine;

public class wings : MonoBehaviour {

	public AudioSource sound_wings;

	bool turn = true;
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// turn lets Play start once per tracked spell instead of restarting every frame.
		if (DefaultTrackableEventHandler_wings.kaiguang && turn) {
			sound_wings.Play (); 
			turn=false;
		}
		if (!DefaultTrackableEventHandler_wings.kaiguang) {
			sound_wings.Pause ();
			turn =true;
		}
	}
}
