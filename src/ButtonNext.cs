/*
 * Two UI handlers page between two panels: Button1 shows B2 and P2 with a brief blink, Button2
 * returns to B1 and P1.
 */
using UnityEngine;

public class ButtonNext : MonoBehaviour {

public GameObject B1, B2, P1, P2, Blink;

	// Use this for initialization
	void Start () {
	}
	public void Button1()
	{
		Blink.SetActive(true);
		B1.SetActive(false);
		B2.SetActive(true);
		P1.SetActive(false);
		P2.SetActive(true);
		Invoke ("t1", 0.3f);
	}
	/// <summary>
	/// Hides Blink 0.3 seconds after either button.
	/// </summary>
	void t1()
	{
		Blink.SetActive(false);
	}
	public void Button2()
	{
		B2.SetActive(false);
		B1.SetActive(true);
		P2.SetActive(false);
		P1.SetActive(true);	
		Invoke ("t1", 0.3f);
	}
	// Update is called once per frame
	void Update () {
	}
}
