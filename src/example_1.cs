using UnityEngine;

public class example_1 : MonoBehaviour {
	
	// Textures you want to display.
	// Create one game object and attach this script to it. Import the
	// textures into your project and attach them to the
	// public variables in the editor.
		
	private Rect windowRect ; 
	
	public Texture label_loading;
	public Texture gui_page02;
	public	Texture learnmore;
	
	private bool turn_image;
	
	void  Start ()
	{
		turn_image = true;
				windowRect = new Rect(0,0,Screen.width,Screen.height);
		}
	void  OnGUI (){
				
		    GUI.DrawTexture (windowRect,gui_page02,ScaleMode.StretchToFill, false, 0);	
	
		// Rightmost fifteenth of the width, 30 pixels down; a 1500-pixel width gives x 1400 to
		// 1500.
		if(GUI.Button(new Rect((Screen.width/15*14),30,(Screen.width/15),(Screen.height/5)),learnmore,GUIStyle.none)){ 
                             	 Application.OpenURL("http://www.learnmore.example");					
			}
	
		

		if (Input.touchCount> 0) {
                // OnGUI runs several times per frame, so turn_image stops a downward swipe from
                // calling LoadLevel(4) again; clearing it also shows the loading label below.
                if (Input.GetTouch (0).phase == TouchPhase.Moved&&turn_image) {
                		if (Input.GetTouch (0).deltaPosition.y < 0f) {  
									turn_image=false;						
									Application.LoadLevel(4);	
						}
						else{
							
							Application.LoadLevel(1);
							
						}
				}
			}
			
		if(!turn_image){
			GUI.Label(new Rect(Screen.width/15,Screen.height/12,Screen.width/5,Screen.height/3), label_loading);
				 
			}
    }

}
