using UnityEngine;
public class RealBirdP1 : MonoBehaviour {
	public Transform Point3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Only Mallard-tagged colliders move the marker; other breeds are ignored.
		if(col.gameObject.tag == "Mallard"){
			Point3.position = new Vector3(6.74535f,1.81322f,-2.9369f);
		}
	}
}
