using UnityEngine;

public class example : MonoBehaviour {

	// Textures you want to display.
	// Create one game object and attach this script to it. Import the
	// textures into your project and attach them to the
	// public variables in the editor.
	public Texture gui_page01;

	private Rect windowRect ;  
	void  Start ()
	{
				windowRect = new Rect(0,0,Screen.width,Screen.height);
								
		}
	void  OnGUI (){
				
		    GUI.DrawTexture (windowRect,gui_page01, ScaleMode.StretchToFill, false, 0);	
				
	}
	
	void Update(){  
		     
			 if (Input.touchCount> 0) {
                if (Input.GetTouch (0).phase == TouchPhase.Moved) {
                // Touch y grows upward, so a negative y delta means the finger moved down the
                // screen; that loads scene 2, and any other move loads scene 0.
                if (Input.GetTouch (0).deltaPosition.y < 0f) {   
							  	Application.LoadLevel(2);
							
						}
					 else{
				Application.LoadLevel(0);			 
					 }
				
				}
			}
	}

}
