using UnityEngine;

public class cloudMove : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 position = transform.position;

		// speed is added once per frame, not per second. Past x 12 the cloud wraps to -12.
		position.x +=speed;
		if (position.x > 12f) {
			position.x = -12f;
		}
		transform.position = position;
	
	}
}
