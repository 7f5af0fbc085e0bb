/*
 * Restarts Take 001 every frame while the dolphin flag is set.
 */
using UnityEngine;

public class dolphin_new : MonoBehaviour {
	
	void Start () {
	
	}

	void Update () {
		if(DefaultTrackableEventHandler_dolphin.kaiguang)
			animation.Play("Take 001");
	}
}
