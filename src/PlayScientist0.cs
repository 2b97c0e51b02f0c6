using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class PlayScientist0 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Plays the scientist's clip when a collider enters this object's trigger.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		audio.Play ();
	}

	// Update is called once per frame
	void Update () {
	
	}

}
