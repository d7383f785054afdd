using UnityEngine;

public class Level5Point2 : MonoBehaviour {
    public Transform Point3;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

    }

    /// <summary>
    /// A collider tagged "Bellied" moves Point3 to a fixed world position, mirrored across x from
    /// the one set by Level5Point1.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Bellied")
        {
            print("Work");
            Point3.position = new Vector3(8.208487f, 3.130014f, -2.87572f);
        }
    }
}
