using UnityEngine;

/// <summary>
/// Spawns a copy of Environment at Point's position and rotation each time an object tagged "Birds"
/// enters the trigger.
/// </summary>
public class Instantiate : MonoBehaviour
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


        if (col.gameObject.tag == "Birds")
        {
            // Every entry spawns a new copy; repeated entries give repeated copies.
            Instantiate(Environment, Point.transform.position, Point.transform.rotation);


        }



    }

}
