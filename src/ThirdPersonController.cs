using UnityEngine;

public class ThirdPersonController : MonoBehaviour {

	// One flag per collected note, read by PauseGUI's notebook.
	public bool[] notes = new bool[10];
}
