using UnityEngine;
using Vuforia;

public class goat_3: MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Play is called every frame while tracked; Unity keeps a clip running if it is already
		// playing.
		if (DefaultTrackableEventHandler_sheep.kaiguang) //特征识别成功表示羊动画开始
		{
			//山羊撞击动画
			
			animation.Play ("ramAttack");
		}
	}
	
	
}
