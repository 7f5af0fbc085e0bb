using UnityEngine;
using Vuforia;


public class goat_2 : MonoBehaviour {

	
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Play is called every frame while tracked; Unity keeps a clip running if it is already
		// playing.
		if (DefaultTrackableEventHandler_sheep.kaiguang) //特征识别成功表示羊动画开始
		{
			//山羊频频磨头动画
			
			animation.Play ("idleEat");
		}
	}


}
