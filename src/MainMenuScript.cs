/*
 * Draws the main menu on each GUI pass: a full-screen background, then three texture buttons whose
 * enabled state comes from flags kept across frames. Play loads the "Main" scene, Exit quits, and
 * Credits only greys itself out.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {
	
	private GUISkin buttonSkin;
	private bool startEnabled = true;
	private bool creditsEnabled = true;
	private bool exitEnabled = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI(){
		
		Texture background = (Texture)Resources.Load ("MainMenu/background");
		Texture play = (Texture)Resources.Load ("MainMenu/playbutton");
		Texture credits = (Texture)Resources.Load ("MainMenu/creditsbutton");
		Texture exit = (Texture)Resources.Load ("MainMenu/exitbutton");
		// Copying the label style makes each button draw with the label's look rather than the
		// default button look.
		GUIStyle labelStyle = new GUIStyle (GUI.skin.label);
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), background);
		GUI.backgroundColor = Color.white;
		
		GUI.enabled = startEnabled;
		// The rects are fractions of the screen, so at 1000x800 the play button sits at (715, 608)
		// and is 200x80.
		if (GUI.Button ( new Rect (Screen.width * .715f, Screen.height * .76f, Screen.width * .2f, Screen.height *.1f), play, labelStyle)){
			// Clearing all three flags greys out every button for the rest of this scene.
			startEnabled = false;
			creditsEnabled = false;
			exitEnabled = false;
			
			Application.LoadLevel("Main");
		}
		
		
		GUI.enabled = creditsEnabled;
		if (GUI.Button ( new Rect (Screen.width * .05f, Screen.height * .46f, Screen.width * .2f, Screen.height * .1f), credits, labelStyle)){
			creditsEnabled = false;
		}
		
		GUI.enabled = exitEnabled;
		if (GUI.Button ( new Rect (Screen.width *.05f, Screen.height * .61f, Screen.width * .2f, Screen.height * .1f), exit, labelStyle)){
			// Like Play, this greys out every button before quitting.
			startEnabled = false;
			creditsEnabled = false;
			exitEnabled = false;
			
			Application.Quit();
			
			
		}
		
	}
	
}
