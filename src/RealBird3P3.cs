using UnityEngine;
public class RealBird3P3 : MonoBehaviour {
	/// <summary>
	/// Must be assigned in the Inspector, or a matching entry throws.
	/// </summary>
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
			Point3.position = new Vector3(-9.18f,0.65322f,-2.9369f);
		}
	}
}
