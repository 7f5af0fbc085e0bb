/*
 * Runs an 18-second loop while the rhinoceros flag is set: eating up to 5 s, attacking to 10 s,
 * then walking forward, turning half round at each cycle start so successive walks alternate
 * direction. Both sounds start once per detection; losing it pauses the nature track and stops the
 * rhino track.
 */
using UnityEngine;
using Vuforia;

public class rhinoceros_animation : MonoBehaviour {
	public AudioSource music_nature;
	private bool turn;//音乐播放开关
	public AudioSource music_rhinoceros;
	private float cycle_time;

	// Use this for initialization
	void Start () {
 
		turn = true;
	 
	}
	void FixedUpdate () {
		// For example, Time.time 23 gives 5, which still plays idleEat.
		cycle_time = Time.time % 18;
		if (DefaultTrackableEventHandler_rhinoceros.kaiguang) //特征识别成功表示犀牛动画开始
		{
			if(cycle_time > 5 && cycle_time <= 10)
			{
				//犀牛攻击动画
				animation.Play ("2HitAttack");
			}
			//犀牛吃草动画
			if(cycle_time <= 5)
			{
				animation.Play ("idleEat");
			}
			//犀牛奔跑动画
			if(cycle_time > 10 && cycle_time < 18)
			{
				animation.Play ("walk");
				transform.Translate(0, 0, 8, Space.Self);
			}

			// The half-turn runs on the first physics step of each cycle.
			if(cycle_time < Time.deltaTime)
			{transform.Rotate(0, 180, 0, Space.Self);}
		}

		//音乐播放
		if (DefaultTrackableEventHandler_rhinoceros.kaiguang && turn)
		{
			music_nature.Play ();
			music_rhinoceros.Play ();
			turn = false;
		}
		if (DefaultTrackableEventHandler_rhinoceros.kaiguang == false ) {
			music_nature.Pause ();
			music_rhinoceros.Stop ();
			turn = true;
		}
	}



}
