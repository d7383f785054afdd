using UnityEngine;

/// <summary>
/// Script of the arrow prefab. A flying arrow turns along its path. When it enters the bow's target
/// it scores 50 within half a unit of the target's centre height and 10 elsewhere, and the bow
/// readies the next arrow; an arrow that falls below y = -10 readies it without scoring.
/// </summary>
public class rotateArrow : MonoBehaviour {

	GameObject bow;
	bool collided;

	public void setBow (GameObject _bow)
	{
		bow = _bow;
	}

	bool flying ()
	{
		Rigidbody body = GetComponent<Rigidbody>();
		return body != null && !body.isKinematic && !collided;
	}

	void Update () {
		if (!flying ())
			return;
		Vector3 v = GetComponent<Rigidbody>().velocity;
		transform.eulerAngles = new Vector3 (0, 0, Mathf.Atan2 (v.y, v.x) * Mathf.Rad2Deg);
		if (transform.position.y < -10)
		{
			collided = true;
			bow.GetComponent<bowAndArrow>().createArrow (false);
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter (Collider col)
	{
		bowAndArrow bowScript = bow.GetComponent<bowAndArrow>();
		Transform target = bowScript.target.transform;
		if (!flying () || (col.transform != target && col.transform.parent != target))
			return;
		collided = true;
		int points = Mathf.Abs (transform.position.y - target.position.y) <= 0.5f ? 50 : 10;
		bowScript.setPoints (points);
		GameObject rt = Instantiate (bowScript.risingText, transform.position, Quaternion.identity) as GameObject;
		rt.GetComponent<RisingText>().setup (points, 2, 1);
		bowScript.createArrow (true);
		Destroy (gameObject);
	}
}
