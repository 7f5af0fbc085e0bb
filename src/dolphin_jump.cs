/*
 * While the dolphin flag is set, Update restarts Take 001 every frame and FixedUpdate starts the
 * music once. When the flag clears, the music stops and turn is rearmed.
 */
using UnityEngine;

public class dolphin_jump : MonoBehaviour {
	
	public AudioSource music_dolphin;
	
	bool turn ;
	
	void Start(){
		turn=true;
	}
	
	void Update () {
		if(DefaultTrackableEventHandler_dolphin.kaiguang){
			animation.Play("Take 001");
		}
	}
	
	void FixedUpdate(){
		if(DefaultTrackableEventHandler_dolphin.kaiguang && turn){
			music_dolphin.Play();
			turn=false;
		}
		if(!DefaultTrackableEventHandler_dolphin.kaiguang){
			music_dolphin.Stop();
			turn=true;
		}
	}
}
