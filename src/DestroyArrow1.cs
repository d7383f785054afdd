using UnityEngine;

public class DestroyArrow1 : MonoBehaviour {
    
	/// <summary>
	/// Removes this arrow as soon as it touches a Bird4-tagged collider.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{ 
		if (col.gameObject.tag == "Bird4")
		{
			Destroy(gameObject);
		}
	}


	// Update is called once per frame
	void Update () {
	
	}
}
