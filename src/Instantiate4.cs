using UnityEngine;

/// <summary>
/// Same as Instantiate but reacts only to objects tagged "Bird4".
/// </summary>
public class Instantiate4 : MonoBehaviour
{


    public GameObject Point;
    public GameObject Environment;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {

        {
            if (col.gameObject.tag == "Bird4")

            {

                // Point sets both the position and the rotation of each spawned copy.
                Instantiate(Environment, Point.transform.position, Point.transform.rotation);


            }

        }
    }
}
