using UnityEngine;
public class RealBird3P1 : MonoBehaviour {
	public Transform Point3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Exact, case-sensitive tag match; any other tag leaves the marker untouched.
		if(col.gameObject.tag == "Domestic"){
			Point3.position = new Vector3(-9.11f,1.81322f,-2.9369f);
		}
	}
}
