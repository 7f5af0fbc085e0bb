using UnityEngine;

public class bear_animation : MonoBehaviour {
	public AudioSource music_bear;
	bool turn;
	float x;
	
	void Start(){
		turn=true;
	}
	
	void FixedUpdate(){
		if(DefaultTrackableEventHandler_bear.kaiguang){
			// turn starts the sound once per roar phase and resets when x drops below 4.
			if(turn && x>=4 && x<=9){
				music_bear.Play();
				turn=false;
			}
			if(x<4 && !turn){
				music_bear.Pause();
				turn=true;
			}
		}
		if(!DefaultTrackableEventHandler_bear.kaiguang){
			music_bear.Stop();
		}
	}
	
	void Update () {
		// Nine-second loop: at 13.5 s, x is 4.5, so the roar plays.
		x=Time.time%9;
		
		if(DefaultTrackableEventHandler_bear.kaiguang){
			
			if(x<1.5) {animation.Play("4LegsBiteAttack");}
			if(x>=1.5 && x<=2) {animation.Play("4LegsTo2Legs");}
			if(x>=2 && x<=3) {animation.Play("punchL");}
			if(x>=3 && x<=4) {animation.Play("punchR");}
			if(x>=4 && x<9) {animation.Play("2LegsRoar");}
		}
	}
}
