using UnityEngine;

/// <summary>
/// Keeps the camera following the last arrow shot in x and y, with z held fixed.
/// </summary>
public class camMovement : MonoBehaviour {


	//Mũi tên , để khởi tạo nghĩ là mũi tên sẽ đc return trong số ít, tuy nhiên nó là 1 khối return có số lượng lớn đc tuyền giá trị sang
	public GameObject arrow = null;
	
	// Use this for initialization
	void Start () {
		//Mũi tên null bởi vì ta chưa gọi hàm :D
		arrow = null;
	}
	
	//Hàm set lại giá trị cho mũi tên
	public void setArrow (GameObject _arrow )
	{
		// The camera follows this arrow until setArrow is called again. resetCamera does not clear
		// it.
		arrow = _arrow;
	}
	

	//Hàm reset lại vị trí của cung tên
	public void resetCamera ()
	{
		//đặt lại vị trí của cung tên
		transform.position = new Vector3 (0f, 0f, -9.32f);
	}
	
	// Update is called once per frame
	void Update () {
		//Nếu arrow khác này
		if (arrow != null)
		{
			//Vector3 viết tắt
			Vector3 myVec = transform.position;
			//Vị trí camera trên trục z bằng
			float myZ = myVec.z;


			//Cài đặt vị trí cung tên
			myVec = Vector3.Lerp (transform.position, arrow.transform.position, Time.deltaTime);
			//Bắn bai giờ = 0
			myVec.z = myZ;
			//Set lại vị trí cung bắn :D 
			transform.position = myVec;
		}
	}
}
