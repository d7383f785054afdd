using UnityEngine;
using UnityEngine.Advertisements;

public class Bird3 : MonoBehaviour {

public GameObject DeathVoice;
public GameObject Bow;
public GameObject Blood;
public GameObject p1;
public GameObject p2;

	// Use this for initialization
	void Start () {
	}
	
    /// <summary>
    /// Runs when a Player-tagged collider first enters: swaps p1 for p2, shows blood, starts the bow
    /// animation and awards 10 points one second later.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player" && !Blood.activeSelf)
        {
            p1.SetActive(false);
            p2.SetActive(true);
            bowAndArrow.falseGO = false;
            Blood.SetActive(true);
            Bow.GetComponent<Animator>().enabled = true;
            GetComponent<Animation>().Play("Dead");
            GetComponent<BirdMove3>().enabled = false;
            // With BirdMove3 off, clearing isKinematic hands the body over to physics.
            GetComponent<Rigidbody>().isKinematic = false;
            GetComponent<AudioSource>().enabled = false;
            DeathVoice.GetComponent<AudioSource>().enabled = true;
			ADDMinusCode.Add = true;
			// t1 hides the bow after 3 seconds and t2 adds points after 1 second. Blood stays
			// shown, so a dead bird scores no more.
			Invoke ("t1", 3f);
            Invoke("t2", 1f);

        }
    }
    void t1()
    {
        Bow.SetActive(false);
    }
    void t2()
    {
		PlayerPrefs.SetInt("PUR",PlayerPrefs.GetInt("PUR")+10);
    }

}
