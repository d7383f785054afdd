/*
 * Moves Point3 to a fixed position whenever a Bellied-tagged object enters this trigger. The x and
 * y values differ from those in RealBird2P1.
 */
using UnityEngine;

public class RealBird2P2 : MonoBehaviour 
{
	public Transform Point3;
	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Bellied") 
		{

			print ("Work");
			Point3.position = new Vector3 (6.69535f, 2.95322f, -2.9369f);

		}
	}
}
