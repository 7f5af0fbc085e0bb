using UnityEngine;

public class elephant : MonoBehaviour {
	
	public AudioSource music_elephant;
	bool turn;
	float x;
	
	void Start(){
		turn=true;
	}

	void FixedUpdate () {
		
		// Eighteen-second loop: 0–5 idle, 5–10 attack, 10–18 walking 6 units per step.
		x=Time.time%18;
		
		if(DefaultTrackableEventHandler_elephant.kaiguang){
			if(x<5) { animation.Play("idleLookAround"); }
			if(x>=5 && x<10)  {animation.Play("TuskComboAttack");}
			if(x>=10 && x<18) {animation.Play("walk");
				transform.Translate(0,0,6,Space.Self);
			}
			if(x<Time.deltaTime){
				transform.Rotate(0,180,0,Space.Self);
			}
		}
		// Sound is limited to the attack window; turn keeps Play from restarting each step.
		if(DefaultTrackableEventHandler_elephant.kaiguang && turn && x>5 && x<10){
			music_elephant.Play();
			turn=false;
		}
		if(!DefaultTrackableEventHandler_elephant.kaiguang || x<5 || x>10){
			music_elephant.Pause();
			turn=true;
		}
	}
}
