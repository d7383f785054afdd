using UnityEngine;
public class RealBirdL6P2 : MonoBehaviour {
	public Transform Point3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Domestic"){
			// Fires once per entry; leaving the zone does not move it back.
			Point3.position = new Vector3(8.2f,1.33f,-2.99f);
		}
	}
}
