using UnityEngine;

/// <summary>
/// On a "Mallard" hit, moves Point3 to a fixed world position.
/// </summary>
public class Level4P1 : MonoBehaviour
{


    public Transform Point3;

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



        if (col.gameObject.tag == "Mallard")
        {
            
            print("Work");
            // Absolute world coordinates; moving the level in the scene means updating these.
            Point3.position = new Vector3(8.208487f, 3.130014f, -2.87572f);
        }
    }
}
