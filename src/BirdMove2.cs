using UnityEngine;

public class BirdMove2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	// Moves 5 units per second along local negative x, whatever the frame rate.
	transform.Translate (-5 * Time.deltaTime, 0, 0);
	
	}
}
