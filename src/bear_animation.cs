using UnityEngine;

public class bear_animation : MonoBehaviour {
	public AudioSource music_bear;
	bool turn;
	float cycle_time;
	
	void Start(){
		turn=true;
	}
	
	void FixedUpdate(){
		if(DefaultTrackableEventHandler_bear.kaiguang){
			// turn starts the sound once per roar phase and resets when cycle_time drops below 4.
			if(turn && cycle_time>=4 && cycle_time<=9){
				music_bear.Play();
				turn=false;
			}
			if(cycle_time<4 && !turn){
				music_bear.Pause();
				turn=true;
			}
		}
		if(!DefaultTrackableEventHandler_bear.kaiguang){
			music_bear.Stop();
		}
	}
	
	void Update () {
		// Nine-second loop: at 13.5 s, cycle_time is 4.5, so the roar plays.
		cycle_time=Time.time%9;
		
		if(DefaultTrackableEventHandler_bear.kaiguang){
			
			if(cycle_time<1.5) {animation.Play("4LegsBiteAttack");}
			if(cycle_time>=1.5 && cycle_time<=2) {animation.Play("4LegsTo2Legs");}
			if(cycle_time>=2 && cycle_time<=3) {animation.Play("punchL");}
			if(cycle_time>=3 && cycle_time<=4) {animation.Play("punchR");}
			if(cycle_time>=4 && cycle_time<9) {animation.Play("2LegsRoar");}
		}
	}
}
