/*
 * Handles a Player-tagged trigger hit: shows Blood, plays the Dead animation and sound, stops
 * BirdMove2, and one second later takes 2 from the stored PUR value.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using admob;

public class Bird4 : MonoBehaviour {

public GameObject Blood;

	// Use this for initialization
	void Start () {
	}
	
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player" && !Blood.activeSelf)
        {
            Blood.SetActive(true);
            GetComponent<Animation>().Play("Dead");
            GetComponent<AudioSource>().enabled = true;
            GetComponent<BirdMove2>().enabled = false;
            GetComponent<Rigidbody>().isKinematic = false;
			ADDMinusCode.Minus = true;
			Invoke ("t1", 1f);
        }
    }
    void t1()
    {
		// An unset PUR reads as 0, so the first hit stores -2.
		PlayerPrefs.SetInt("PUR",PlayerPrefs.GetInt("PUR")-2);
    }

}
