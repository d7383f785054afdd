using UnityEngine;

public class BirdD4Instantiate : MonoBehaviour {

public GameObject Point;
public GameObject Environment;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Each time a BirdD4 collider enters, one Environment copy is spawned at Point's position and
    /// rotation.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "BirdD4")
        {
			Instantiate (Environment, Point.transform.position, Point.transform.rotation);
        }
    }
}
