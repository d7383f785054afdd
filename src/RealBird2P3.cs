using UnityEngine;
public class RealBird2P3 : MonoBehaviour {
	public Transform Point3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Needs a trigger collider and a Rigidbody on one side to fire.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Bellied"){
			print("Work");
			Point3.position = new Vector3(6.67535f,0.65322f,-2.9369f);
		}
	}
}
