/*
 * Spins its object at 15, 30 and 45 degrees per second.
 */
using UnityEngine;

public class PickUpRotator : MonoBehaviour {

	void Start () {
	}
	
	void Update () 
	{
		transform.Rotate(new Vector3(15, 30, 45) * Time.deltaTime);
	}
}
