/*
 * Shows one note texture in a centered box through a static instance that callers reach with
 * ShowNoteByTexture. Closing the note clears the pause menu's buttonsDisabled flag, which PauseGUI
 * sets when it opens a note.
 */
using UnityEngine;

public class ShowNote : MonoBehaviour {

	private static ShowNote s_instance = null;
	private Texture noteTexture;
	private bool showNote;
	private PauseGUI pauseGUI;

	private static ShowNote Instance
	{
		get
		{
			if(s_instance == null)
			{
				// If no ShowNote exists yet, one is built on a new GameObject, and its Awake also
				// sets s_instance.
				s_instance = new GameObject("ShowNote").AddComponent<ShowNote>();
			}
			return s_instance;	
		}
	}

	void Awake()
	{
		s_instance = this;
	}

	// Use this for initialization
	void Start () {
		GameObject Pause = GameObject.FindGameObjectWithTag ("Pause");
		pauseGUI = Pause.GetComponent<PauseGUI> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void ShowNoteByTexture(Texture Note)
	{
		Instance.noteTexture = Note;
		Instance.showNote = true;
	}

	void OnGUI()
	{
		if (Instance.showNote == true)
		{
			GUI.Box(new Rect(Screen.width * .3f, Screen.height * .15f, Screen.width * .38f, Screen.height * .7f), "Note");
			GUI.Label(new Rect(Screen.width * .34f, Screen.height * .18f,Screen.width * .3f, Screen.height *.65f), Instance.noteTexture);
			
			if (GUI.Button(new Rect(Screen.width * .63f, Screen.height * .16f, Screen.width * .04f, Screen.height * .03f), "X"))
			{
				Instance.showNote = false;
				pauseGUI.buttonsDisabled = false;
			}
		}
	}
}
