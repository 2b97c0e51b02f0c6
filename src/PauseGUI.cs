using UnityEngine;

public class PauseGUI : MonoBehaviour {

	private bool render = false;
	private ThirdPersonController playerNotes;
	
	public bool buttonsDisabled = false;
	
	// Use this for initialization
	void Start () {
		GameObject Player = GameObject.FindGameObjectWithTag ("Player");
		playerNotes = Player.GetComponent<ThirdPersonController> ();
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// Escape is ignored while a note is open, so the pause window cannot close underneath the
		// note.
		if(Input.GetKeyDown(KeyCode.Escape) && !buttonsDisabled)
		{
			if(!render)
			{
				ShowWindow();
			}
			else
			{
				HideWindow();
			}
		}
	}
	
	public void ShowWindow()
	{
		render = true;
		// A timeScale of zero freezes physics and deltaTime-driven motion such as the pickup spin;
		// OnGUI keeps running, so the menu still works.
		Time.timeScale = 0f;
	}
	
	public void HideWindow()
	{
		render = false;
		Time.timeScale = 1f;
	}
	
	void OnGUI()
	{
		//Handles the gui display and menu functionality for pause menu
		
		Texture[] notepics = Resources.LoadAll<Texture>("Notes");
		GUIStyle niceNote = new GUIStyle();
		niceNote.stretchHeight = true;
		niceNote.stretchWidth = true;
		
		if(render)
		{
			GUI.color = new Color(1,1,1,.5f);
			GUI.Box(new Rect(Screen.width * .1f, Screen.height * .1f, Screen.width * .8f, Screen.height * .8f), "Notebook Inventory");
			GUI.color = Color.white;
				
			
			// GUI.Button is evaluated first, so a click is consumed even when buttonsDisabled
			// makes the branch do nothing.
			if(GUI.Button(new Rect(Screen.width * .12f, Screen.height * .84f, Screen.width * .1f, Screen.height * .04f), "Back to Main Menu") && !buttonsDisabled)
			{
				HideWindow();
				Application.LoadLevel("Start Menu");
			}
			
			if(GUI.Button(new Rect(Screen.width * .85f, Screen.height * .12f, Screen.width * .03f, Screen.height * .03f), "X") && !buttonsDisabled)
			{
				HideWindow();
			}
			
			if(GUI.Button(new Rect(Screen.width * .83f, Screen.height * .84f, Screen.width * .05f, Screen.height * .04f), "Exit Game") && !buttonsDisabled)
			{
				Application.Quit();
			}
			
			//buttons for each note to check if the player has them collected and active buttons if collected
			if(playerNotes.notes[0])
			{
				if (GUI.Button(new Rect(Screen.width * .12f, Screen.height * .17f, Screen.width * .14f, Screen.height * .3f), notepics[1], niceNote) && !buttonsDisabled){
					// Locks Escape and the other pause buttons until the note's X button clears
					// the flag in ShowNote.
					buttonsDisabled = true;
					ShowNote.ShowNoteByTexture(notepics[1]);
				}//end of if button is clicked
			}//end of if player has 0
			else
			{
				// An uncollected note shows the placeholder texture and does nothing when clicked.
				if (GUI.Button(new Rect(Screen.width * .12f, Screen.height * .17f, Screen.width * .14f, Screen.height * .3f), notepics[0], niceNote))
				{
				}//end of if button is clicked
			}//end of else for player not having 0
			
			// playerNotes.notes must hold at least ten entries; slots 0 to 4 fill the top row and
			// 5 to 9 the second row.
			if(playerNotes.notes[1])
			{
				if (GUI.Button(new Rect(Screen.width * .27f, Screen.height * .17f, Screen.width * .14f, Screen.height * .3f), notepics[2], niceNote)  && !buttonsDisabled){
					buttonsDisabled = true;
					ShowNote.ShowNoteByTexture(notepics[2]);
				}//end of if button is clicked
			}//end of if player has 1
			else
			{
				if (GUI.Button(new Rect(Screen.width * .27f, Screen.height * .17f, Screen.width * .14f, Screen.height * .3f), notepics[0], niceNote))
				{
				}//end of if button is clicked
			}//end of else for player not having 1
			
			if(playerNotes.notes[2])
			{
				if (GUI.Button(new Rect(Screen.width * .43f, Screen.height * .17f, Screen.width * .14f, Screen.height * .3f), notepics[3], niceNote) && !buttonsDisabled){
					buttonsDisabled = true;
					ShowNote.ShowNoteByTexture(notepics[3]);
				}//end of if button is clicked
			}//end of if player has 2
			else
			{
				if (GUI.Button(new Rect(Screen.width * .43f, Screen.height * .17f, Screen.width * .14f, Screen.height * .3f), notepics[0], niceNote))
				{
				}//end of if button is clicked
			}//end of else for player not having 2
			
			if(playerNotes.notes[3])
			{
				if (GUI.Button(new Rect(Screen.width * .59f, Screen.height * .17f, Screen.width * .14f, Screen.height * .3f), notepics[4], niceNote) && !buttonsDisabled){
					buttonsDisabled = true;
					ShowNote.ShowNoteByTexture(notepics[4]);
				}//end of if button is clicked
			}//end of if player has 3
			else
			{
				if (GUI.Button(new Rect(Screen.width * .59f, Screen.height * .17f, Screen.width * .14f, Screen.height * .3f), notepics[0], niceNote))
				{
				}//end of if button is clicked
			}//end of else for player not having 3
			
			if(playerNotes.notes[4])
			{
				if (GUI.Button(new Rect(Screen.width * .75f, Screen.height * .17f, Screen.width * .14f, Screen.height * .3f), notepics[5], niceNote) && !buttonsDisabled){
					buttonsDisabled = true;
					ShowNote.ShowNoteByTexture(notepics[5]);
				}//end of if button is clicked
			}//end of if player has 4
			else
			{
				if (GUI.Button(new Rect(Screen.width * .75f, Screen.height * .17f, Screen.width * .14f, Screen.height * .3f), notepics[0], niceNote))
				{
				}//end of if button is clicked
			}//end of else for player not having 4
			
			
			if(playerNotes.notes[5])
			{
				if (GUI.Button(new Rect(Screen.width * .12f, Screen.height * .52f, Screen.width * .14f, Screen.height * .3f), notepics[6], niceNote) && !buttonsDisabled){
					buttonsDisabled = true;
					ShowNote.ShowNoteByTexture(notepics[6]);
				}//end of if button is clicked
			}//end of if player has 5
			else
			{
				if (GUI.Button(new Rect(Screen.width * .12f, Screen.height * .52f, Screen.width * .14f, Screen.height * .3f), notepics[0], niceNote))
				{
				}//end of if button is clicked
			}//end of else for player not having 5
			
			if(playerNotes.notes[6])
			{
				if (GUI.Button(new Rect(Screen.width * .27f, Screen.height * .52f, Screen.width * .14f, Screen.height * .3f), notepics[7], niceNote) && !buttonsDisabled){
					buttonsDisabled = true;
					ShowNote.ShowNoteByTexture(notepics[7]);
				}//end of if button is clicked
			}//end of if player has 6
			else
			{
				if (GUI.Button(new Rect(Screen.width * .27f, Screen.height * .52f, Screen.width * .14f, Screen.height * .3f), notepics[0], niceNote))
				{
				}//end of if button is clicked
			}//end of else for player not having 6
			
			if(playerNotes.notes[7])
			{
				if (GUI.Button(new Rect(Screen.width * .43f, Screen.height * .52f, Screen.width * .14f, Screen.height * .3f), notepics[8], niceNote) && !buttonsDisabled){
					buttonsDisabled = true;
					ShowNote.ShowNoteByTexture(notepics[8]);
				}//end of if button is clicked
			}//end of if player has 7
			else
			{
				if (GUI.Button(new Rect(Screen.width * .43f, Screen.height * .52f, Screen.width * .14f, Screen.height * .3f), notepics[0], niceNote))
				{
				}//end of if button is clicked
			}//end of else for player not having 7
			
			if(playerNotes.notes[8])
			{
				if (GUI.Button(new Rect(Screen.width * .59f, Screen.height * .52f, Screen.width * .14f, Screen.height * .3f), notepics[9], niceNote) && !buttonsDisabled){
					buttonsDisabled = true;
					ShowNote.ShowNoteByTexture(notepics[9]);
				}//end of if button is clicked
			}//end of if player has 8
			else
			{
				if (GUI.Button(new Rect(Screen.width * .59f, Screen.height * .52f, Screen.width * .14f, Screen.height * .3f), notepics[0], niceNote))
				{
				}//end of if button is clicked
			}//end of else for player not having 8
			
			if(playerNotes.notes[9])
			{
				if (GUI.Button(new Rect(Screen.width * .75f, Screen.height * .52f, Screen.width * .14f, Screen.height * .3f), notepics[10], niceNote) && !buttonsDisabled){
					buttonsDisabled = true;
					ShowNote.ShowNoteByTexture(notepics[10]);
				}//end of if button is clicked
			}//end of if player has 9
			else
			{
				if (GUI.Button(new Rect(Screen.width * .75f, Screen.height * .52f, Screen.width * .14f, Screen.height * .3f), notepics[0], niceNote))
				{
				}//end of if button is clicked
			}//end of else for player not having 9
		}//end of if game is paused
	}//end of OnGUI
}
