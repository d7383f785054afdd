using UnityEngine;

/// <summary>
/// Floating score text that rises, fades out and destroys itself once alpha reaches zero.
/// </summary>
[RequireComponent(typeof (TextMesh))]
public class RisingText : MonoBehaviour	//Phần para đếm += để hiện cộng điểm 
{
	Vector3 crds_delta; //  Hướng di chuyển của dòng chữ
	float alpha; // Màu
	float life_loss; // Tuổi thọ của dòng chữ
	Camera cam;
	public Color color = Color.white;

	/// <summary>
	/// life_loss is the alpha lost per second. A duration of 2 gives 0.5, so the text fades from 1
	/// to 0 in 2 seconds.
	/// </summary>
	public void setup(int points, float duration, float rise_speed)
	{
		// Set đuôi text
		GetComponent<TextMesh>().text = points.ToString();
		// Thời gian sống từ lúc đầu cho đến biến mất
		life_loss = (1f/duration);
		// Vecto hướng di chuyển của chữ
		crds_delta = new Vector3(0f, rise_speed, 0f);
	}

	void Start()
	{
		alpha = 1;
		cam = GameObject.Find("Main Camera").GetComponent<Camera>();
		// A spawner calls setup before Start runs; its duration and rise speed stand.
		if (life_loss == 0)
		{
			crds_delta = new Vector3(0f, 1f, 0f);
			// At 0.5 per second the default fade lasts 2 seconds.
			life_loss = 0.5f;
		}
	}

	void Update()
	{
		// Di chuyển con số
		transform.Translate(crds_delta * Time.deltaTime, Space.World);
		// Tuổi thọ giảm dần 
		alpha -= (Time.deltaTime * life_loss);
		// Cập nhật trường alpha(kênh a).Reset lại màu trắng cho text
		GetComponent<Renderer>().material.color = new Color(color.r, color.g, color.b, alpha);
		// Biến mất khi hết tuổi thọ
		if(alpha <= 0)
			Destroy(gameObject);
		// Xoay theo camera
		transform.LookAt(cam.transform.position);
		// Copying the camera rotation replaces the LookAt result, so the text faces the same way
		// the camera does.
		transform.rotation = cam.transform.rotation;
	}
}
