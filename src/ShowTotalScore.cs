/*
 * Copies the stored "PUR" credit total into FullScore every frame, showing 0 when the key is
 * unset.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class ShowTotalScore : MonoBehaviour {
	public Text FullScore;
	
	
	float coin;

	
	void Start () {
	}
	
	void Update () {
	    FullScore.text = "" + PlayerPrefs.GetInt("PUR").ToString ();
		}
}
