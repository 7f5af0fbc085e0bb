/*
 * In a 15-second loop while the tiger flag is set, the tiger lies idle for 8 seconds then howls
 * for 7, starting the howl sound once per howl phase.
 */
using UnityEngine;
using Vuforia;


public class tiger_animation : MonoBehaviour
{
	public AudioSource music_tiger;
	private bool turn;//音乐播放开关
	private float cycle_time;

	void Start () {turn = true;}
	
	void Update () {
		cycle_time = Time.time % 15;
		if (DefaultTrackableEventHandler_tiger.kaiguang) //特征识别成功表示老虎动画开始
		{
			if (cycle_time < 8)
			{
				//老虎原地待机动画
				animation.Play ("Idle_Lie Prone");
			}

			if (cycle_time >= 8)
			{
				//老虎吼叫动画
				animation.Play ("Howl");
			}
		}
	}

	/// <summary>
	/// Uses cycle_time from the latest Update, so the sound follows the animation phase.
	/// </summary>
	void FixedUpdate () {
		if (DefaultTrackableEventHandler_tiger.kaiguang)
		{

			//音乐播放
			if (cycle_time >= 8 && turn)
			{
				music_tiger.Play ();
				turn = false;
			}
			if (cycle_time < 8) 
			{
				music_tiger.Stop ();
				turn = true;
			}
		}
		if (DefaultTrackableEventHandler_tiger.kaiguang == false ) {
			music_tiger.Stop ();
			turn = true;
		}

	}
}
