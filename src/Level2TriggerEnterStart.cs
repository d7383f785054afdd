/*
 * On entry of a collider tagged Bellied, replaces LTStart and HuntBird1 with LTComplete and
 * HuntBird2.
 */
using UnityEngine;

public class Level2TriggerEnterStart : MonoBehaviour
{

    public GameObject LTStart;
    public GameObject HuntBird1;
    public GameObject LTComplete;
    public GameObject HuntBird2;


    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Bellied")
        {
            LTStart.SetActive(false);
            HuntBird1.SetActive(false);
            LTComplete.SetActive(true);
            HuntBird2.SetActive(true);
        }



    }

}
