using UnityEngine;

public class DestroyBirds : MonoBehaviour {

	/// <summary>
	/// Removes this bird once it reaches a collider tagged Stop.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Stop")
		{
			Destroy(gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
