using UnityEngine;

public class BirdMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Moves 4 units per second along local negative x, whatever the frame rate.
		transform.Translate (-4 * Time.deltaTime, 0, 0);
	
	}
}
