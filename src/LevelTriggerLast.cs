/*
 * When a collider tagged Bellied enters, it shows Close, hides InstantiatePoints, and two seconds
 * later t2 loads the MainMenu scene.
 */
using UnityEngine;

public class LevelTriggerLast : MonoBehaviour {
    public GameObject InstantiatePoints;
    public GameObject Close;
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Bellied")
        {
            Close.SetActive(true);
            InstantiatePoints.SetActive(false);
            Invoke("t2", 2f);

        }
    }


    void t2()
    {
        Application.LoadLevel("MainMenu");
    }
}
