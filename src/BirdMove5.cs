using UnityEngine;

public class BirdMove5 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	// Moves 3 units per second along local negative x, whatever the frame rate.
	transform.Translate (-3 * Time.deltaTime , 0 , 0); 
	
	}
}
