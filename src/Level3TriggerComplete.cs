/*
 * Hides Open 2 s after Start. A Domestic entry then shows Close and disables InstantiatePoints.
 * Level is hidden at 2 s, and at 3 s Level2 appears and Open replaces Close.
 */
using UnityEngine;

public class Level3TriggerComplete : MonoBehaviour
{

    public GameObject InstantiatePoints;
    public GameObject Level;
    public GameObject Level2;
    public GameObject Open;
    public GameObject Close;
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



        if (col.gameObject.tag == "Domestic")
        {
            Close.SetActive(true);
            InstantiatePoints.SetActive(false);
            Invoke("t2", 3f);
            // t3 at 2 s precedes t2 at 3 s, leaving Level off for one second before Level2 turns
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
