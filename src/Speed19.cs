/*
 * On Awake, sets BirdMove3.Speed19and20 true and the other six static Speed flags false, leaving
 * exactly one set.
 */
using UnityEngine;

public class Speed19 : MonoBehaviour {

	void Awake () {

		BirdMove3.Speed1and3 = false;

		BirdMove3.Speed4and6 = false;

		BirdMove3.Speed7and9 = false;

		BirdMove3.Speed10and12 = false;

		BirdMove3.Speed13and15 = false;

		BirdMove3.Speed16and18 = false;

		BirdMove3.Speed19and20 = true;
	}

	void Update () {
	
	}
}
