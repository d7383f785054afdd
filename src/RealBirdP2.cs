using UnityEngine;
public class RealBirdP2 : MonoBehaviour {
	public Transform Point3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Mallard"){
			// World coordinates, so Point3's parent transform does not shift this spot.
			Point3.position = new Vector3(6.69535f,2.95322f,-2.9369f);
		}
	}
}
