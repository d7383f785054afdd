/*
 * Each frame, shows one of five bow objects according to the stored PlayerPrefs flags Bow1 to Bow5
 * and hides the other four.
 */
using UnityEngine;

public class BowActive : MonoBehaviour {

public GameObject B1;
public GameObject B2;
public GameObject B3;
public GameObject B4;
public GameObject B5;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// Checked in order, so the lowest-numbered flag equal to 1 wins if several are set; if none is
	// 1, the objects keep their current state.
	if(PlayerPrefs.GetInt ("Bow1")==1)
			{
			B1.SetActive(true);
			B2.SetActive(false);
			B3.SetActive(false);
			B4.SetActive(false);
			B5.SetActive(false);
			}

	else if(PlayerPrefs.GetInt ("Bow2")==1)
			{
			B2.SetActive(true);
			B1.SetActive(false);
			B3.SetActive(false);
			B4.SetActive(false);
			B5.SetActive(false);
			}

	else if(PlayerPrefs.GetInt ("Bow3")==1)
			{
			B3.SetActive(true);
			B2.SetActive(false);
			B1.SetActive(false);
			B4.SetActive(false);
			B5.SetActive(false);
			}

	else if(PlayerPrefs.GetInt ("Bow4")==1)
			{
			B4.SetActive(true);
			B2.SetActive(false);
			B3.SetActive(false);
			B1.SetActive(false);
			B5.SetActive(false);
			}

	else if(PlayerPrefs.GetInt ("Bow5")==1)
			{
			B5.SetActive(true);
			B2.SetActive(false);
			B3.SetActive(false);
			B4.SetActive(false);
			B1.SetActive(false);
			}
	
	}
}
