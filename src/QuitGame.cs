/*
 * Pressing Escape opens a quit prompt: it shows a native banner ad tagged "QuitS", hides the
 * cameras and levels, and mutes audio. Yes removes the banner and exits the app, while No removes
 * it and restores everything.
 */
using admob;
using UnityEngine;
using UnityEngine.UI;

public class QuitGame : MonoBehaviour
{
    public GameObject Cameras, Levels, Quit;
    void Start()
    {
        Time.timeScale = 1;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 260), AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "QuitS");
            Quit.SetActive(true);
            Cameras.SetActive(false);
            Levels.SetActive(false);
            AudioListener.volume = 0;
        }
    }
    public void Yes()
    {
        Admob.Instance().removeNativeBanner("QuitS");
        Application.Quit();
    }
    public void No()
    {
        AudioListener.volume = 1;
        Levels.SetActive(true);
        // The "QuitS" tag must match the one used in Update, or the banner stays on screen.
        Admob.Instance().removeNativeBanner("QuitS");
        Time.timeScale = 1;
        Cameras.SetActive(true);
        Quit.SetActive(false);
    }
}
