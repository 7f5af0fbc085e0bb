/*
 * Moves forward 6 units per physics step and turns around every 12 seconds while the dragon flag
 * is set. Its music starts once per set period and pauses when the flag clears.
 */
using UnityEngine;

public class dragon : MonoBehaviour {
	
	public AudioSource music_dragon;
	
	bool turn;
	
	void Start(){
		turn=true;
	}
	
	void FixedUpdate () {
		if(DefaultTrackableEventHandler_dragon.kaiguang){
			transform.Translate(0,0,6,Space.Self);
			if(Time.time%12<Time.deltaTime){
				transform.Rotate(0,180,0,Space.Self);
			}
		}
		if(DefaultTrackableEventHandler_dragon.kaiguang && turn){
			music_dragon.Play();
			turn=false;
		}
		if(!DefaultTrackableEventHandler_dragon.kaiguang){
			music_dragon.Pause();
			turn=true;
		}
	}
}
