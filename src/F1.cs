using UnityEngine;

public class F1 : MonoBehaviour {

public GameObject fals1;

	// Use this for initialization
	void Start () {
	
		// Hides fals1 once on start. Nothing here shows it again.
		fals1.SetActive(false);
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
