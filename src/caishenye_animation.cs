/*
 * Plays this object's clips and music according to the static
 * DefaultTrackableEventHandler_caishenye.kaiguang flag. Take 003 plays whenever Take 001 and Take
 * 002 are both stopped. A new touch plays Take 002 with a greeting sound.
 */
using UnityEngine;

public class caishenye_animation : MonoBehaviour {
	
	public AudioSource music_newyear;
	public AudioSource music_caishenye;
	public AudioSource music_gongxi_1;
	/// <summary>
	/// Set in Start and again whenever the flag clears. FixedUpdate clears it after starting the
	/// music, which stops Update from restarting Take 001 each frame.
	/// </summary>
	bool turn;
	
	void Start(){
		turn=true;
	}
	
	void Update () {
		if(DefaultTrackableEventHandler_caishenye.kaiguang && turn){
			animation.Play("Take 001");
		}
		if(!animation.IsPlaying("Take 001") && !animation.IsPlaying("Take 002")){
			animation.Play("Take 003");
		}
		// A new touch reacts only after Take 001 has finished.
		if( DefaultTrackableEventHandler_caishenye.kaiguang && !animation.IsPlaying("Take 001") && Input.touchCount>0 && Input.GetTouch(0).phase==TouchPhase.Began ){
			animation.Play("Take 002");
			music_gongxi_1.Play();
		}
	}
	
	void FixedUpdate(){
		if(DefaultTrackableEventHandler_caishenye.kaiguang && turn){
			music_newyear.Play ();
			music_caishenye.Play();
			turn=false;
		}
		if(!DefaultTrackableEventHandler_caishenye.kaiguang){
			music_newyear.Stop();
			music_caishenye.Stop();
			turn=true;
		}
	}
}
