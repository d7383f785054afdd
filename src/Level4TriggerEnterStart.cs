/*
 * When a collider tagged Mallard enters this trigger, it hides LTStart and HuntBird1 and shows
 * LTComplete and HuntBird2 instead.
 */
using UnityEngine;

public class Level4TriggerEnterStart : MonoBehaviour {

    public GameObject LTStart;
    public GameObject HuntBird1;
    public GameObject LTComplete;
    public GameObject HuntBird2;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Mallard")
        {

            LTStart.SetActive(false);
            HuntBird1.SetActive(false);
            LTComplete.SetActive(true);
            HuntBird2.SetActive(true);

        }
    }
}
