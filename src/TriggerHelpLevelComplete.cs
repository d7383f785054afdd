/*
 * When a Mallard-tagged collider enters, shows Close and hides InstantiatePoints, hiding Level
 * after 2 s and swapping Close back to Open while showing Level2 after 3 s; Open itself is hidden
 * 2 s after start.
 */
using UnityEngine;

public class TriggerHelpLevelComplete : MonoBehaviour
{

	public GameObject Level;
	public GameObject Level2;
    public GameObject Open;
    public GameObject Close;
   public  GameObject InstantiatePoints;

	// Use this for initialization
	void Start ()
    {
        Invoke("t1", 2f);
    }

    void t1()
    {
        Open.SetActive(false);
    }

	void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Mallard")
        {
            Close.SetActive(true);
            InstantiatePoints.SetActive(false);
            // Because t3 fires at 2 s and t2 at 3 s, Level is hidden a second before Level2
            // appears.
            Invoke("t2", 3.0f);
            Invoke("t3", 2.0f);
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
	void Update ()
	{

	}


}
