/*
 * Starts B1's Animator at once, then after one second starts B2's and stops B1's, chaining the two
 * animations.
 */
using UnityEngine;

public class WhitePannelAnim : MonoBehaviour {

	public GameObject B1, B2;
	// Use this for initialization
	void Start ()
    {
        B1.GetComponent<Animator>().enabled = true;
        Invoke("t1", 1f);
	}
	
	void t1()
    {
		B2.GetComponent<Animator>().enabled = true;
		B1.GetComponent<Animator>().enabled = false;
	}
}
