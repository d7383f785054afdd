using UnityEngine;
public class RealBirdP3 : MonoBehaviour {
	public Transform Point3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Reads the tag on the collider's own GameObject, not the Rigidbody's.
		if(col.gameObject.tag == "Mallard"){
			Point3.position = new Vector3(6.67535f,0.65322f,-2.9369f);
		}
	}
}
