/*
 * Downloads a page image at start, falling back to x_error if the request fails, and stretches it
 * over the screen with an xbf overlay. Pressing button_next starts an asynchronous load of
 * "KaiShi" and shows label_loading until it finishes. Until then, a touch drag with negative
 * vertical delta loads level 1.
 */
using UnityEngine;
using System.Collections;

public class example_2 : MonoBehaviour {
	


	// Textures you want to display.
	// Create one game object and attach this script to it. Import the
	// textures into your project and attach them to the
	// public variables in the editor.
		
	private Rect windowRect ;  
			
	private Texture page_image;  
	
	private bool turn_image;

	
	public Texture x_error;
	public Texture button_next;
	public Texture xbf;
	public Texture label_loading;
	
	private AsyncOperation asyncOperation;
	
	private string url = "http://images.example/02.jpg";


IEnumerator Start (){
						turn_image=true;
						WWW www = new WWW (url);  
						// Start is a coroutine, so windowRect stays all zeros until the download
						// ends.
						yield return www;  
						if(www.error != null){
							 page_image = x_error;
							}else{
						
						page_image = www.texture;  }
						windowRect = new Rect(0,0,Screen.width,Screen.height);					
		}
		
		
	
	void  OnGUI (){
				
		    GUI.DrawTexture (windowRect,page_image, ScaleMode.StretchToFill, false, 0);	
			if(GUI.Button(new Rect((Screen.width/15*13),30,(Screen.width/7*6),(Screen.height/13)),button_next,GUIStyle.none)){ 
                              // Clearing turn_image stops Update's drag from also loading level 1.
                              turn_image=false;	
							  	asyncOperation = Application.LoadLevelAsync ("KaiShi");  
				
			}
					 
					
					// asyncOperation stays null until the button is pressed.
					if (asyncOperation != null && !asyncOperation.isDone) {  
           
				 	GUI.Label(new Rect(Screen.width/15,Screen.height/12,Screen.width/5,Screen.height/3), label_loading);
				 
			    }
			
			
			
				// Covers the lower three tenths of the screen, e.g. from y=560 on an 800-pixel
				// screen.
				GUI.DrawTexture(new Rect(0,Screen.height/10*7,Screen.width,Screen.height/10*3),xbf,ScaleMode.StretchToFill, true, 0);
				
	}
		
		
		
	IEnumerator loadScene(string sceneName) {  
       
        yield return asyncOperation = Application.LoadLevelAsync ("KaiShi");  
        print("load Complete!");  
       
    }  
	
	void Update(){  
		     
			 if (Input.touchCount> 0) {
                if (Input.GetTouch (0).phase == TouchPhase.Moved&&turn_image) {
                if (Input.GetTouch (0).deltaPosition.y < 0f) { 
								   Application.LoadLevel(1);	
						}
						
				}
			}
	}

}
