/*
 * Hides Open 2 s after Start. A Bellied entry then shows Close and disables InstantiatePoints.
 * After 2 s Level is hidden, and after 3 s Level2 appears and Open replaces Close.
 */
using UnityEngine;

public class Level2TriggerComplete : MonoBehaviour
{

    public GameObject Level;
    public GameObject Level2;
    public GameObject Open;
    public GameObject Close;
    public GameObject InstantiatePoints;

    // Use this for initialization
    void Start()
    {
        Invoke("t1", 2f);
    }

    void t1()
    {
        Open.SetActive(false);

    }

    void OnTriggerEnter(Collider col)
    {



        if (col.gameObject.tag == "Bellied")
        {
            Close.SetActive(true);
            InstantiatePoints.SetActive(false);
            Invoke("t2", 3f);
            // t3 at 2 s fires before t2 at 3 s, so Level is off for a second before Level2 turns
            // on.
            Invoke("t3", 2f);


        }


    }

    void t3()
    {
        Level.SetActive(false);

    }

    void t2()
    {
        Level2.SetActive(true);
        Close.SetActive(false);
        Open.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
