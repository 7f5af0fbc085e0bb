/*
 * Loops the angry2 clip while the sheep flag is set and plays its sound once per detection.
 */
using UnityEngine;
using Vuforia;

public class goat_1 : MonoBehaviour 
{
	public AudioSource music_sheep;
	private bool turn;//音乐播放开关


	void Start () {
		turn = true;

	}
	
	void Update () {

		if (DefaultTrackableEventHandler_sheep.kaiguang) //特征识别成功表示羊动画开始
		{
			//山羊发怒动画
			animation.Play ("angry2");
		}

	}
	void FixedUpdate ()
	{
		//音乐播放
		if (DefaultTrackableEventHandler_sheep.kaiguang && turn)
		{
			music_sheep.Play ();
			// Without this latch, Play would restart the clip on every physics step.
			turn = false;
		}
		if (DefaultTrackableEventHandler_sheep.kaiguang == false) {
			music_sheep.Stop ();
			turn = true;
		}
	}


}
