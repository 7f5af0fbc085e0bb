using UnityEngine;
using Vuforia;

/// <summary>
/// Drifts the balloon on a 42-second cycle while the city target is tracked, and plays the wind
/// sound once per detection.
/// </summary>
public class fireballoon : MonoBehaviour
{
	private Vector3 start_position;
	private Vector3 start_scale;
	public AudioSource music_wind;
	private bool turn;//添加音乐播放开关


	//初始化
	void Start()
	{
		turn = true;
		start_position = gameObject.transform.position;
		start_scale = gameObject.transform.localScale;
	}
	void FixedUpdate ()
	{
		if (DefaultTrackableEventHandler_city.kaiguang) //特征识别成功表示火山爆发场景开始
		{
			//火山爆发场景动画特效：火山慢慢变大并且热气球飘向远处
				if (Time.time % 42f < 18f)//动画循环延时特效
				{
					//热气球飘向远处
					transform.Translate (0, 0, 1, Space.Self);
					transform.localScale += new Vector3 (0.00005f, 0.00005f, 0.00005f);
				}
				if (Time.time % 42f > 23f && Time.time % 42f < 36f)//动画循环延时特效
				{
					transform.Translate (0, 0, 8, Space.Self);
				}
				// Time.time is a float that never lands on exactly zero, so the reset runs on the
				// first physics step of each cycle.
				if (Time.time % 42f < Time.deltaTime)	//动画循环延时特效
				{
					//回到初始位置
					GetComponent<Transform>().localScale = start_scale;
					GetComponent<Transform>().position = start_position;
				}
		}

		//音乐播放
		if (DefaultTrackableEventHandler_city.kaiguang && turn)
		{
				music_wind.Play ();
				turn = false;
		}
		// Pause rather than Stop, so the wind resumes mid-track when the target is found again.
		if (DefaultTrackableEventHandler_city.kaiguang == false) {
				music_wind.Pause ();
				turn = true;
		}

	}
}
