using UnityEngine;

/// <summary>
/// Shows the add sign for one second when a scoring bird is hit (Add), and the minus sign when a
/// bird that costs points is hit (Minus). The birds raise the flags; Update clears them.
/// </summary>
public class ADDMinusCode : MonoBehaviour {

	public static bool Add;
	public static bool Minus;
	public GameObject AddSign;
	public GameObject MinusSign;

	void Update () {
		if (Add)
		{
			AddSign.SetActive (true);
			Add = false;
			Invoke ("t1", 1f);
		}
		if (Minus)
		{
			MinusSign.SetActive (true);
			Minus = false;
			Invoke ("t2", 1f);
		}
	}
	void t1()
	{
		AddSign.SetActive (false);
	}
	void t2()
	{
		MinusSign.SetActive (false);
	}
}
