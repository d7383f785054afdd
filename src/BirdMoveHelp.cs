using UnityEngine;

public class BirdMoveHelp : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	// Moves 1.3 units per second along local negative x, whatever the frame rate.
	transform.Translate (-1.3f * Time.deltaTime, 0, 0);
	
	}
}
