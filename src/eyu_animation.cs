/*
 * Moves and animates this object on a nine-second loop while
 * DefaultTrackableEventHandler_eyu.kaiguang is set, and turns it 180° in the first physics step of
 * each loop.
 */
using UnityEngine;

public class eyu_animation : MonoBehaviour {
	
	public AudioSource music_eyu;
	
	float cycle_time;

	void Start () {
	}

	void FixedUpdate () {
		// Nine-second loop: walk for 0–2 and above 8, walk and start the sound for 5–6, bite for 6–8,
		// otherwise swim.
		cycle_time=Time.time%9;
		
		if(DefaultTrackableEventHandler_eyu.kaiguang){
			if(cycle_time<Time.deltaTime){
				transform.Rotate(0,180,0,Space.Self);
			}
			if(cycle_time>8){
				animation.Play("walk");
				transform.Translate(0,0,6,Space.Self);
			}
			else if(cycle_time>0 && cycle_time<2){
				animation.Play("walk");
				transform.Translate(0,0,6,Space.Self);
			}
			else if(cycle_time>5 && cycle_time<6){
				// The isPlaying check stops the sound from restarting on every step of the 5–6 s
				// window.
				if(!music_eyu.isPlaying){ music_eyu.Play(); }
				animation.Play("walk");
				transform.Translate(0,0,6,Space.Self);
			}
			else if(cycle_time>6 && cycle_time<8){
				animation.Play("biteHigh");
			}
			else{
				animation.Play("swim");
			}
		}
		// The sound restarts on every step in which the idleStand clip is enabled while the flag
		// is set. It pauses only when the flag is clear and idleStand is disabled.
		if(DefaultTrackableEventHandler_eyu.kaiguang && animation["idleStand"].enabled){
			music_eyu.Play();
		}
		if(!DefaultTrackableEventHandler_eyu.kaiguang && !animation["idleStand"].enabled){
			music_eyu.Pause();
		}
	}
}
