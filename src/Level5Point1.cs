using UnityEngine;

public class Level5Point1 : MonoBehaviour {
    public Transform Point3;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

    }

    /// <summary>
    /// A collider tagged "Bellied" moves Point3 to a fixed world position, so entering again sets
    /// the same spot.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Bellied")
        {
            print("Work");
            Point3.position = new Vector3(-8.28f, 3.142f, -2.99f);
        }
    }
}
