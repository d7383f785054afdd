using UnityEngine;

using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Drives the bow. Dragging aims and pulls the string, releasing shoots, and the class also tracks
/// arrows left, score, the stored high score and game over.
/// </summary>
public class bowAndArrow : MonoBehaviour
{
	public GameObject Levels;
	/// <summary>
	/// t1 shows the "Go" native banner only while this is true. Start sets it to true.
	/// </summary>
	public static bool falseGO;
	public GameObject GameOver;
	private Ray mouseRay1;
    private RaycastHit rayHit;

    private float posX;
    private float posY;

    public GameObject bowString; 	//The string of the bow
	private GameObject arrow; 		//The arrow game object
	public GameObject arrowPrefab; 	//The arrow game object prefab

	public GameObject gameManager;	//The gameManager game object

	public GameObject risingText; //+1 or something at player
	public GameObject target; 		//Target game object

	public AudioClip stringPull;	//Sound when user is pulling string
	public AudioClip stringRelease;	//Sound when user releases the string
	public AudioClip arrowSwoosh;	//Sound when arrow is released

	//Some flags to let us know if we have already played the sound
	private bool stringPullSoundPlayed;
	private bool stringReleaseSoundPlayed;
	private bool arrowSwooshSoundPlayed;

	private List<Vector3> bowStringPosition;
	private LineRenderer bowStringLinerenderer;

	private float arrowStartX;
	private float length;

	private bool arrowShot;
	private bool arrowPrepared;
	private Vector3 stringPullout;

    public enum GameStates
    {
        menu,
        instructions,
        game,
        over,
        hiscore
    }
    public GameStates gameState;

	//Tạo ra 5 scene
	//menu
	public Canvas menuCanvas;
	//hướng đẫn
	public Canvas instructionsCanvas;
	//Điểm cao nhất
	public Canvas highscoreCanvas;
	//Chơi game
	public Canvas gameCanvas;
	//Kết thúc game
	public Canvas gameOverCanvas;
	//Số mũi tên còn lại
	public Text arrowText;
	//Hiển thị điểm
	public Text scoreText;


	//Thông báo kết thúc game khi hết số mũi tên
	public Text endscoreText;	
	//Điểm cao nhất chưa chỉnh sửa
	public Text actualHighscoreText;
	//Điểm cao nhất vừa đạt được
	public Text newHighscoreText;
	//Điểm cao nhất hiện tại
	public Text newHighText;

	/// <summary>
	/// Matches the middle point of bowStringPosition. The string returns here after every shot.
	/// </summary>
	Vector3 stringRestPosition = new Vector3 (-0.44f, -0.06f, 2.0f);

	public int score;

	//Có 20 mũi tên, nghỉ về số mũi tên


	public int arrows = 20;

	/// <summary>
	/// Lets game over show at most one interstitial per scene load.
	/// </summary>
	bool  OnlyOnce;

/// <summary>
/// Starts a new arrow only if none named "arrow" exists. createArrow then uses one arrow, so the
/// counter shows 19 with one arrow on the string.
/// </summary>
void resetGame()
{
	//Nghỉ về số mũi tên = 20
    arrows = 20;
	score = 0;
	//Nếu có mũi tên thì nó đc vẽ ra theo hướng raycast
    if (GameObject.Find("arrow") == null)
    {
		createArrow (true);
    }
}
		/// <summary>
		/// Canvases are set twice here. The final state is the menu canvas on, the others off, and
		/// gameState set to game.
		/// </summary>
		void Start ()
		{
			OnlyOnce = true;
			falseGO = true;
			menuCanvas.enabled = false;
			highscoreCanvas.enabled = false;
			instructionsCanvas.enabled = false;
            gameCanvas.enabled = true;
            gameState = GameStates.game;
			//Menu là 1 game states
            menuCanvas.enabled = true;
            instructionsCanvas.enabled = false;
            highscoreCanvas.enabled = false;
            gameCanvas.enabled = false;
            gameOverCanvas.enabled = false;

			//Init score value if this is the first time the game runs
			initScore ();
			// Passing true also moves the target, and the call uses up one arrow.
			createArrow (true);

			/*
			 * Nó sẽ tạo điểm bắt đầu từ đây bởi vì là tạo cung nên phải xác định điểm bắt đầu và kết thúc. Đi đến kích thước của cái hộp
			 */
			//Allocate points to our string's LineRenderer
			bowStringLinerenderer = bowString.AddComponent< LineRenderer > ( );
			// The three vertices are the top tip, the pull point and the bottom tip. Only the
			// middle one moves, in drawBowString.
			bowStringLinerenderer.SetVertexCount (3); //Tạo 3 đường 
			bowStringLinerenderer.SetWidth (0.05f, 0.05f); //Độ dày 
			// Local space keeps the string attached to the bow as it rotates.
			bowStringLinerenderer.useWorldSpace = false;
			//Chọn vật liệu và tạo nó trong ví trí của 2 điểm bên trên
			bowStringLinerenderer.material = Resources.Load("Materials/bowStringMaterial") as Material;
			bowStringPosition = new List<Vector3> ();
			//Gán điểm bắt đầu
			bowStringPosition.Add (new Vector3 (-0.44f, 1.43f, 2.0f));
			//Gán điểm tĩnh,đc gọi là điểm tĩnh
			bowStringPosition.Add (stringRestPosition);
			//Gán điểm kết thúc
			bowStringPosition.Add (new Vector3 (-0.43f, -1.32f, 2.0f));
			
			bowStringLinerenderer.SetPosition (0, bowStringPosition [0]);
			bowStringLinerenderer.SetPosition (1, bowStringPosition [1]);
			bowStringLinerenderer.SetPosition (2, bowStringPosition [2]);
			
			/*
			 *phần cung , nhắm bắn bởi nó là cung :D
			 */
			arrowStartX = 0.7f;
			stringPullout = stringRestPosition;

		}
		
		// Update is called once per frame
		void Update ()
		{
		// Input is read only in the game state. Instructions, over and hiscore ignore it.
		switch (gameState)
		{
		case GameStates.menu:
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.Quit();
			}
			break;
		case GameStates.game:
			//Mũi tên và điểm số đc hiển thị
			showArrows();
			showScore();
			//Nhấn "ESC" trở lại menu 
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				showMenu();
			}
			//nhấn chuột trái để bắn mũi tên
			if (Input.GetMouseButton(0))
			{
				//chơi âm thanh nói
				if (!stringPullSoundPlayed)
				{
					this.GetComponent<AudioSource>().PlayOneShot(stringPull);
					stringPullSoundPlayed = true;
				}
				prepareArrow();
			}
			//thả chuột trái để bắn mũi tên
			if (Input.GetMouseButtonUp(0) && arrowPrepared)
			{
				//Chơi âm thanh thả khai thôi
				if (!stringReleaseSoundPlayed)
				{
					this.GetComponent<AudioSource>().PlayOneShot(stringRelease);
					stringReleaseSoundPlayed = true;
				}
				//Chơi âm thanh mũi tên bay
				if (!arrowSwooshSoundPlayed)
				{
					this.GetComponent<AudioSource>().PlayOneShot(arrowSwoosh);
					arrowSwooshSoundPlayed = true;
				}
				//bắn
				shootArrow();
			}
			//Vẽ dây cung
			drawBowString();
			break;
		case GameStates.instructions:
			break;
		case GameStates.over:
			break;
		case GameStates.hiscore:
			break;
		}
	}
	//khởi chạy điểm, điểm số trước nếu chưa có
	public void initScore ()
	{
		//Nếu có điểm >thì bind vào mục Score, nếu chưa thì đưa = 0
		if (!PlayerPrefs.HasKey ("Score"))
		{
			//Reset lại điểm
			PlayerPrefs.SetInt ("Score", 0);
		}
	}
	//Hiển thị điẻm ra dưới dạng chữ
	public void showScore()
	{
		//Gán biến "Score" = key của hàm score "++" bắng quán operatỏ ("Giá trị key" + =+ số lượng côgn lên)
        scoreText.text = "Score: " + score.ToString ();
    }
	//Hàm hiển thị số mũi tên
	public void showArrows()
	{
		//Gán như hàm trên
        arrowText.text = arrows.ToString();
	}

		/*
		 * Hàm tạo mũi tên 
		 * 
		 */
		public void createArrow (bool hitTarget)
		{

		//Kích hoạt camMovement
		Camera.main.GetComponent<camMovement> ().resetCamera ();

			stringPullSoundPlayed = false;
			stringReleaseSoundPlayed = false;
			arrowSwooshSoundPlayed = false;
				//Khi mũi tên còn ít nhất 1 mũi thì lặp lại đoạn mã sau (hiển nhiên vẫn còn count nửa :3 )
		if (arrows > 0)
		{
			//Nếu có target trúng thì tạo target ở chỗ khác (randoom nó bắn)
			if (hitTarget)
			{
				// The new target position is x in [-1, 8] and y in [-3, 3]. Its z is kept.
				float newTargetRandomNumberX = Random.Range(-1f, 8f);
				float newTargetRandomNumberY = Random.Range(-3f, 3f);

				Vector3 myVec = target.transform.position;
				myVec.x = newTargetRandomNumberX;
				myVec.y = newTargetRandomNumberY;
				target.transform.position = myVec;
			}
			//Reset lại vị trí của cung
			transform.localRotation = Quaternion.identity;
			arrow = Instantiate(arrowPrefab, Vector3.zero, Quaternion.identity) as GameObject;//Tạo mũi tên
			//Tạo prefab
			arrow.name = "arrow";//Name chữ arrow

			arrow.transform.localScale = transform.localScale;//Tạo kích thước dựa trên bow
			arrow.transform.localPosition = transform.position + new Vector3(.7f, 0, 0);//Cài đặt vị trí cho mũi tên bằng trụ quay  
			arrow.transform.localRotation = transform.localRotation;//Gán hướng xoay 
			// Parenting to the bow makes the arrow turn with the aim. shootArrow moves it under
			// gameManager so it flies on its own.
			arrow.transform.parent = transform;//Để con trống , gán dựa trên script chứa nó
			//Khởi tạo cho mũi tên xoay dựa trên trục quay
			arrow.GetComponent<rotateArrow>().setBow(this.gameObject);

			//Bởi vì mủi tên đc tạo bắt đầu sẽ ko đc shoot cho đến khi những hành động đầu tiên đc thực thi

			arrowShot = false;
			arrowPrepared = false;

			arrows--;
			}else{//Full khi hết đạn(hết mủi tên)
						
				// Shows the ads and the game-over object one second after the last arrow.
				Invoke ("t1", 1f);
				gameState = GameStates.over;
				gameOverCanvas.enabled = true;
				endscoreText.text = "You shot all the arrows and scored " + score + " points.";
			}

		}
		//Hiện quảng cáo và màn hình kết thúc
		void t1 ()
		{
			
			admob.AdSize bannerSize = new admob.AdSize(280,260);
			if (falseGO) 
			{
			admob.Admob.Instance ().showNativeBannerRelative (bannerSize, admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_UNIT_ID", "Go");
			}
			admob.Admob.Instance ().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.BOTTOM_LEFT,0,"defaultBanner");
			if (OnlyOnce) {
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
					Heyzap.HZInterstitialAd.Fetch ();
					OnlyOnce = false;
				} else {
					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();
					OnlyOnce = false;
				}
			}
			Levels.SetActive (false);
			GameOver.SetActive (true);
		}
		/*
		 * Hàm bắn mũi tên
		 */
		public void shootArrow ()
		{
			//Mũi tên đựoc bắn 1 lực =-1, mũi tên chưa đc tiến hành kéo tức là mũi tên chỉ sẵn sàng
			if (arrow.GetComponent< Rigidbody > () == null)
			{
				//Mũi tên đã đc bắn
				arrowShot = true;


				arrow.AddComponent< Rigidbody > ();
				//Mũi tên bắn từ trục của trình quả lý
				arrow.transform.parent = gameManager.transform;
				//Bắn mũi tên dựa trên vị trí (?)
				arrow.GetComponent< Rigidbody > ().AddForce (Quaternion.Euler (new Vector3 (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z)) * new Vector3 (25 * length, 0, 0), ForceMode.VelocityChange);
			}
			//Mũi tên ko còn đc prepare
			arrowPrepared = false;

			//Thiết lập lại vị trí cho dâu cung bằng vị trí của vị trí cung đứng yên
			stringPullout = stringRestPosition;


			//Gọi đến camMovement để reset lại vị trí cam
			Camera.main.GetComponent<camMovement>().resetCamera();
			

			//Reset lại vị trí cung và đặt vị trí mũi tên
			Camera.main.GetComponent<camMovement>().setArrow(arrow);
			
			
		}
		/*
		 * Hàm chuẩn bị mũi tên
		 */
		public void prepareArrow ()
		{
		// Aiming needs a collider within 1000 units under the pointer. On a miss the aim and pull
		// stay as they were, but arrowPrepared is still set.
		mouseRay1 = Camera.main.ScreenPointToRay(Input.mousePosition);
		//Vẽ mỗi trùng raycast nhấn chuột với khi bắn mũi tên
        if (Physics.Raycast(mouseRay1, out rayHit,1000) && !arrowShot)
        {

            posX = rayHit.point.x;
            posY = rayHit.point.y;


        // dx points from the pointer to the bow, so the bow faces away from the drag. Dragging
        // straight left of the bow gives angle 0, aiming right.
        Vector2 dx = new Vector2(transform.position.x - posX, transform.position.y - posY);

        float angle = Mathf.Atan2(dx.y, dx.x) * Mathf.Rad2Deg;


            transform.eulerAngles = new Vector3(0, 0, angle);
            //xác định độ dài bắn mũi tên :D
            length = dx.magnitude/ 3; 
			length = Mathf.Clamp (length, 0, 1);
			
			//Xác định vị trí mũi tên cũng tương xứng vị trí bắn :D
			stringPullout = new Vector3 (-(.44f + length), -.06f, 2.0f);
		    Vector3 myVec = arrow.transform.localPosition;
		    // The arrow slides back with the string, from 0.7 at rest to -0.3 at full pull.
		    myVec.x = arrowStartX - length; //vị trí bắn là 0.7
		    arrow.transform.localPosition = myVec; //xác định ví trí bắn mũi tên bằng số trong không gian :D
            }
			//arrowPrepared - kiểm tra xem mũi tên tồn tại hay chưa :D
			arrowPrepared = true;
		}
		/*
		 * Hàm vẽ dây cung
		 */
		public void drawBowString ()
		{
			//sử dụng bowStringLinerenderer để vẽ dây cung dựa trên vị trí list
			bowStringLinerenderer = bowString.GetComponent< LineRenderer > ( );  
			bowStringLinerenderer.SetPosition (0, bowStringPosition [0]); //để gốc ở bên trên
			bowStringLinerenderer.SetPosition (1, stringPullout);	//đưa stringpullout là khoảng giữa dây vì nó thể hiện khoảng cách xa nhất mà ta có thể kéo dãn tên lửa :D
			bowStringLinerenderer.SetPosition (2, bowStringPosition [2]); //điểm gốc của tên mũi tên :D
		}
		
		/*
		 * Hàm chỉnh sửa điểm số và mũi tên \:D/ thanks đã chỉ
		 */
		public void setPoints (int points)
		{
			//Điểm = điểm + điểm
			score += points;

			// Only a hit worth exactly 50 points adds an arrow and shows the "Bonus arrow" text.
			if (points == 50)
			{
				//Mũi tên = mũi tên + mũi tên
				arrows++;
			//Khởi tạo cho game object mới cái riseText gồm +1 hoặc gì đó để hiện số :D Thêm dòng hiện điểm mới dươi dạng " + 1" từ RisingText score
			GameObject go = (GameObject)Instantiate(risingText,new Vector3(0.0f, 0.0f, 0.0f),Quaternion.identity); 			//Thêm dòng hiện điểm mới dươi dạng " + 1" từ RisingText score
				//Cho chữ xuất hiện ngang với bow (whatever the fuck is bow, children game object of này)
				go.transform.position = transform.position + new Vector3 (0,0,0);//Có 2 dạng bắn mũi tên, giữa và ơ dưới nên để 0,0,0
			//Khởi tạo
		    go.transform.name = "rt1"; //Đặt tên rising text là rt1
			go.GetComponent<TextMesh>().text = "Bonus arrow";
				//Mũi tên có đc bắn dưới dạng + 1 bonus arrow nếu ta bắn trúng
			}
		//Cho hộp phía giữa tăng 50 bởi vì hộp giữa là khó nhất cho
		}

		//Tạo bắng hướng dẫn
		public void showInstructions ()
		{
			//Biến tắt hộp menu
			menuCanvas.enabled = false;
			//Biến mở hộp hướng dẫn
			instructionsCanvas.enabled = true;
		}
		//Hàm tắt hướng dẫn và hiện lại hộp menu
		public void hideInstructions ()
		{
			//Biến tắt hộp menu
			menuCanvas.enabled = true;
			//Biến mở hộp hướng dẫn
			instructionsCanvas.enabled = false;
		}
		//Hàm hiện điểm số
		public void showHighscore ()
		{
			//Tắt menu đi
			menuCanvas.enabled = false;
			//Bật highscore lên
			highscoreCanvas.enabled = true;	
			//Bind và result điểm = text
			actualHighscoreText.text = "Actual Hiscore: " + PlayerPrefs.GetInt ("Score") + " points";
			newHighscoreText.text = "Your Score: " + score + " points";
			
			// Compares against the stored score before hideHighScore saves it, so newHighText
			// shows only for a real improvement.
			if (score > PlayerPrefs.GetInt ("Score")) 
			{
				//Hiện thị đây là highscore hiện tại
				newHighText.enabled = true;
			} 
			else
			{
				//Ko hiện thị thông tin vì đây là điểm highscore
				newHighText.enabled = false;
			}
        }
		//Ẩn đi điểm
		public void hideHighScore ()
		{
			//Mở menu lên
			menuCanvas.enabled = true;
			//Tắt hightscore đi
			highscoreCanvas.enabled = false;
			//Nếu highscore > những điểm trước
			if (score > PlayerPrefs.GetInt ("Score"))
			{
				//Reset điểm = new highscore
				PlayerPrefs.SetInt("Score", score);
			}
			//Reset game
			resetGame ();
		}
		//Kiểm tra highscore lúc gameover
		public void checkHighScore ()
		{
			//Tắt gameOver đi
			gameOverCanvas.enabled = false;
			//Là điểm hiên tại hiện ra , bởi biến mới = 0
			if (score > PlayerPrefs.GetInt("Score"))
			{
			showHighscore ();
			}else{
				//Tắt gameOver đi
				menuCanvas.enabled = true;
				//Reset lại điểm
				resetGame();
			}
		}
		public void startGame ()
		{
			menuCanvas.enabled = false;
			gameCanvas.enabled = true;
			gameState = GameStates.game;
		}
		//Trở lại menu chính
		public void showMenu ()
		{
			//Hiện menu ra
			menuCanvas.enabled = true;
			//Trở lại menu chính
			gameState = GameStates.menu;
			//Reset game , dọn dẹp y như lúc chưa chơi
			resetGame();
		}
}
