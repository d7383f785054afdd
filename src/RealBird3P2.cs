using UnityEngine;
public class RealBird3P2 : MonoBehaviour {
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
			print("Work");
			// Absolute world position, not relative to this zone; repeat entries change nothing.
			Point3.position = new Vector3(-9.16f,2.95322f,-2.9369f);
		}
	}
}
