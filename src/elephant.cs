/*
 * Runs an 18-second loop while the elephant flag is set: it looks around for 0–5 s, attacks for
 * 5–10 s, then walks forward until 18 s. It turns 180° in the first step of each loop.
 */
using UnityEngine;

public class elephant : MonoBehaviour {
	
	public AudioSource music_elephant;
	bool turn;
	float cycle_time;
	
	void Start(){
		turn=true;
	}

	void FixedUpdate () {
		
		cycle_time=Time.time%18;
		
		if(DefaultTrackableEventHandler_elephant.kaiguang){
			if(cycle_time<5) { animation.Play("idleLookAround"); }
			if(cycle_time>=5 && cycle_time<10)  {animation.Play("TuskComboAttack");}
			if(cycle_time>=10 && cycle_time<18) {animation.Play("walk");
				transform.Translate(0,0,6,Space.Self);
			}
			if(cycle_time<Time.deltaTime){
				transform.Rotate(0,180,0,Space.Self);
			}
		}
		// The music starts once when the attack window opens. Outside 5–10 s it pauses and turn is
		// rearmed, so it plays at 7 s and pauses at 11 s.
		if(DefaultTrackableEventHandler_elephant.kaiguang && turn && cycle_time>5 && cycle_time<10){
			music_elephant.Play();
			turn=false;
		}
		if(!DefaultTrackableEventHandler_elephant.kaiguang || cycle_time<5 || cycle_time>10){
			music_elephant.Pause();
			turn=true;
		}
	}
}
