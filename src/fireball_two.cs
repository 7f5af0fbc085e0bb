/*
 * From 2 s on, while the city flag is set, the object moves forward and grows by 0.0001 on each
 * axis per physics step. Every 42 s it snaps back to the position and scale it had at Start.
 */
using UnityEngine;

public class fireball_two : MonoBehaviour {

	Vector3 start_position;
	Vector3 start_scale;
	public AudioSource music_qiqiu;
	bool turn;
	
	void Start () {
		turn=true;
		// Captured once here and restored by the 42-second reset.
		start_position =gameObject.transform.position;
		start_scale=gameObject.transform.localScale;
	}
	
	void FixedUpdate () {
		if(DefaultTrackableEventHandler_city.kaiguang && Time.time>2){
			transform.Translate(0,0,1,Space.Self);
			transform.localScale+=new Vector3(0.0001F,0.0001F,0.0001F);
			if(Time.time%42<Time.deltaTime){
				GetComponent<Transform>().localScale = start_scale;
				GetComponent<Transform>().position = start_position;
			}
		}
		if(DefaultTrackableEventHandler_city.kaiguang && turn){
			// Plays in the first step after each multiple of 3 s. The check below then pauses it
			// after each multiple of 6 s, so it plays at 3 s, stops at 6 s and plays again at 9 s.
			if(Time.time%3<Time.deltaTime){
				music_qiqiu.Play();
				print ("fuck");
				turn=false;
			}
		}
		if(!DefaultTrackableEventHandler_city.kaiguang ||Time.time%6<Time.deltaTime){
			music_qiqiu.Pause();
			turn=true;
		}
	}
}
