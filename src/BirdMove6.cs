using UnityEngine;

public class BirdMove6 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	// Moves 3.5 units per second along local negative x, whatever the frame rate.
	transform.Translate (-3.5f * Time.deltaTime , 0 , 0); 
	
	}
}
