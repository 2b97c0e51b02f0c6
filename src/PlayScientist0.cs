using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class PlayScientist0 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Unity only calls OnTriggerEnter with a capital O, so this method is invoked only if other
	/// code calls it.
	/// </summary>
	void onTriggerEnter() {
		audio.Play ();
	}

	// Update is called once per frame
	void Update () {
	
	}

}
