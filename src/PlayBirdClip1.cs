using UnityEngine;

public class PlayBirdClip1 : MonoBehaviour {

	public AudioClip clip;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Called from Update, so a new one-shot copy of the clip starts every frame at the
		// collider's position.
		AudioSource.PlayClipAtPoint (clip, collider.transform.position);
	}
}
