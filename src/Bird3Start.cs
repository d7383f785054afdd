/*
 * Handles a Player-tagged trigger hit on a bird: swaps p1 for p2, shows Blood, plays the Dead
 * animation, stops BirdMove3 and adds 10 to the stored PUR score one second later.
 */
using UnityEngine;

public class Bird3Start : MonoBehaviour {

public GameObject DeathVoice;
public GameObject Blood;
public GameObject p1;
public GameObject p2;

	// Use this for initialization
	void Start () {
	}
	
    void OnTriggerEnter(Collider col)
    {
        // An active Blood object marks an earlier hit, so later entries are ignored.
        if (col.gameObject.tag == "Player" && !Blood.activeSelf)
        {
            p1.SetActive(false);
            p2.SetActive(true);
            bowAndArrow.falseGO = false;
            Blood.SetActive(true);
            GetComponent<Animation>().Play("Dead");
            GetComponent<BirdMove3>().enabled = false;
            // Turning off kinematic lets physics drop the body.
            GetComponent<Rigidbody>().isKinematic = false;
            GetComponent<AudioSource>().enabled = false;
            DeathVoice.GetComponent<AudioSource>().enabled = true;
			ADDMinusCode.Add = true;
			Invoke ("t1", 3f);
            Invoke("t2", 1f);
        }
    }
    void t2()
    {
		PlayerPrefs.SetInt("PUR",PlayerPrefs.GetInt("PUR")+10);
    }
}
