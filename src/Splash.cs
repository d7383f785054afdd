/*
 * Activates Finish after six seconds and loads MainMenu after seven; t2 fires first despite being
 * scheduled second, because its delay is shorter.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using admob;

public class Splash : MonoBehaviour {
	public GameObject Finish;
	void Start () {
		
		Invoke("t1", 7);
		Invoke("t2", 6);

	}
	void t1()
	{
        SceneManager.LoadScene("MainMenu");
	
	}
	void t2()
	{
		Finish.SetActive(true);

	}
}
