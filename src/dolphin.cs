/*
 * Swims forward 7 units per physics step and turns around every 12 seconds. Its sea music starts
 * once when the sea flag sets and pauses, rearming turn, when the flag clears.
 */
using UnityEngine;

public class dolphin : MonoBehaviour {
	
	public AudioSource music_sea;
	
	bool turn;
	
	void Start(){
		turn=true;
	}
	
	void FixedUpdate(){
		if(DefaultTrackableEventHandler_sea.kaiguang){
			transform.Translate(0,0,7,Space.Self);
			// In FixedUpdate, deltaTime is the fixed step, so this is true only in the first step
			// after each multiple of 12 s. For example, 24.01 % 12 = 0.01, which is below a step
			// of 0.02.
			if(Time.time%12<Time.deltaTime){
				transform.Rotate(0,180,0,Space.Self);
			}
		}
		if(DefaultTrackableEventHandler_sea.kaiguang && turn){
			music_sea.Play();
			turn=false;
		}
		if(!DefaultTrackableEventHandler_sea.kaiguang){
			music_sea.Pause();
			turn=true;
		}
	}
}
