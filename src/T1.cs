/*
 * Activates the assigned t1 object once, when this component starts.
 */
using UnityEngine;

public class T1 : MonoBehaviour {
	public GameObject t1;
	void Start () {
		
		t1.SetActive(true);
		
	}
	
	void Update () {
		
	}
}
