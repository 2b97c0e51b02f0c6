using UnityEngine;

public class PlayBirdClip1 : MonoBehaviour {

	public AudioClip clip;
	private float nextPlay;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Starts a new one-shot copy of the clip at the collider's position once the last one has ended.
		if (Time.time >= nextPlay) {
			AudioSource.PlayClipAtPoint (clip, collider.transform.position);
			nextPlay = Time.time + clip.length;
		}
	}
}
