/*
 * When a collider tagged Bellied enters, hides HLTP1 and LTP1 and shows HLTP2 and LTP2 in their
 * place.
 */
using UnityEngine;

public class Level2Trigger : MonoBehaviour
{

    public GameObject LTP1;
    public GameObject LTP2;
    public GameObject HLTP1;
    public GameObject HLTP2;




    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Bellied")
        {
            HLTP1.SetActive(false);
            HLTP2.SetActive(true);
            LTP1.SetActive(false);
            LTP2.SetActive(true);
            Invoke("t2", 2f);

        }



    }

}
