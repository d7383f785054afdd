using UnityEngine;

public class BirdMove4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	// Moves 2.5 units per second along local negative x, whatever the frame rate.
	transform.Translate (-2.5f * Time.deltaTime , 0 , 0); 
	
	}
}
