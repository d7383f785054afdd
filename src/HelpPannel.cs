/*
 * Runs a timed intro from Start through chained Invoke calls. The first white panel and text give
 * way to the second pair. Birds, Bow and Description then replace the panel. Finally Close
 * appears, and Finish shows while Camera is switched off.
 */
using UnityEngine;

public class HelpPannel : MonoBehaviour
{

    public GameObject Description;
    public GameObject Birds;
    public GameObject Bow;
    public GameObject WhitePannel1;
    public GameObject Text1;
    public GameObject WhitePannel2;
    public GameObject Text2;
    public GameObject Pannel;

    public GameObject Close;
    public GameObject Finish;
    public GameObject Camera;


    // Use this for initialization
    void Start()
    {
        Invoke("t1", 2f);
    }

    void t1()
    {
        WhitePannel1.SetActive(false);
        Text1.SetActive(false);
        WhitePannel2.SetActive(true);
        Text2.SetActive(true);
        Invoke("t2", 3f);

    }

    void t2()
    {
        WhitePannel2.SetActive(false);
        Text2.SetActive(false);
        Pannel.SetActive(false);
        Birds.SetActive(true);
        Bow.SetActive(true);
        Description.SetActive(true);
        // Delays count from t2, which runs 5 s after Start, so Close appears at about 18 s and
        // Finish at 19 s.
        Invoke("t3", 13f);
        Invoke("t4", 14f);

    }
    void t4()
    {
        Finish.SetActive(true);
        Camera.SetActive(false);
    }
    void t3()
    {
        Close.SetActive(true);
    }
}
