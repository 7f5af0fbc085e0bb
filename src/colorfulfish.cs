/*
 * While DefaultTrackableEventHandler_sea.kaiguang is set, moves forward each physics step and
 * turns 180° every 12 seconds.
 */
using UnityEngine;

public class colorfulfish : MonoBehaviour {
	
	void Start () {
	
	}
	
	void FixedUpdate() {
		if(DefaultTrackableEventHandler_sea.kaiguang){
			transform.Translate(0,0,6,Space.Self);
			if(Time.time%12<Time.deltaTime){
				transform.Rotate(0,180,0,Space.Self);
			}
		}
	}
}
