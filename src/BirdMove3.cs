/*
 * Moves the object left along its local x axis each frame at a speed chosen by shared static
 * flags, from 2 to 5 units per second.
 */
using UnityEngine;

public class BirdMove3 : MonoBehaviour {

public static bool Speed1and3;
public static bool Speed4and6;
public static bool Speed7and9;
public static bool Speed10and12;
public static bool Speed13and15;
public static bool Speed16and18;
public static bool Speed19and20;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each flag is checked on its own, so set flags add up: Speed1and3 plus Speed4and6 gives
		// 4.5 units per second; with none set the bird stays still.
		if (Speed1and3)
				transform.Translate (-2 * Time.deltaTime, 0, 0);

		if (Speed4and6)
				transform.Translate (-2.5f * Time.deltaTime, 0, 0);
		if (Speed7and9)
				transform.Translate (-3 * Time.deltaTime, 0, 0);
		if (Speed10and12)
				transform.Translate (-3.5f * Time.deltaTime, 0, 0);
		if (Speed13and15)
				transform.Translate (-4 * Time.deltaTime, 0, 0);
		if (Speed16and18)
				transform.Translate (-4.5f * Time.deltaTime, 0, 0);
		if (Speed19and20)
				transform.Translate (-5 * Time.deltaTime, 0, 0);
	}
}
