/*
 * When enabled, the object picks one of three power-up types and one of the four balls at random.
 * While Refresher.powerups equals 1, it rides on that ball's position. Clicking it costs one score
 * point and applies the type. Type 0 makes go1 opaque and sets clkingontheball.powerup to 2, type
 * 1 adds 5 seconds to the timer, and type 2 sets frezetime. It then asks Refresher for a new round
 * and parks itself at y 100.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
[System.Serializable]
public class PowerUps : MonoBehaviour {
	public Sprite[] Sprite;
	public GameObject ball1;
	public GameObject ball2;
	public GameObject ball3;
	public GameObject ball4;
	public static int Randompu ;
	public Score Score;
	public Refresher Refresh;
	public timecontrol TimeControl;
	public int startime;
	public int time1;
	public int frezetime;
	public int Randomball;
	public int tutorial;
	public GameObject tutorial1;
	public int tutorials;
	public GameObject tutorialsg;
	public int clicked;
	public GameObject go1;
	public GameObject go2;
	public GameObject go3;
	// Use this for initialization
	public  void  Start (){
		tutorials = PlayerPrefs.GetInt ("First Play",0);
		StartTime ();

	}

	// Update is called once per frame
	public  void  Update (){
		// The power-up copies x and y from the chosen ball but keeps its own z.
		if (Refresh.powerups == 1){
			Vector3 pos;
			if (Randomball == 1){
				//Location
				pos = transform.position;
				pos.x = ball1.transform.position.x;
				transform.position = pos;
				pos = transform.position;
				pos.y = ball1.transform.position.y;
				transform.position = pos;
			}else if(Randomball == 2){
				//Location
				pos = transform.position;
				pos.x = ball2.transform.position.x;
				transform.position = pos;
				pos = transform.position;
				pos.y = ball2.transform.position.y;
				transform.position = pos;
			}else if(Randomball == 3){
				//Location
				pos = transform.position;
				pos.x = ball3.transform.position.x;
				transform.position = pos;
				pos = transform.position;
				pos.y = ball3.transform.position.y;
				transform.position = pos;
			}else if(Randomball == 4){
				//Location
				pos = transform.position;
				pos.x = ball4.transform.position.x;
				transform.position = pos;
				pos = transform.position;
				pos.y = ball4.transform.position.y;
				transform.position = pos;
			}
		}

		
	}
	public  void  OnEnable (){
		clicked	= 0;
		tutorial = PlayerPrefs.GetInt ("Show powerups",0);
		if(tutorial == 0)
			tutorial1.SetActive(true);
		Randomball = 1;
		// Randompu is static, so it is one value shared by every PowerUps instance. Integer
		// Random.Range gives 0, 1 or 2, so Sprite needs at least three entries.
		Randompu = Random.Range (0, 3);
		//Recoleur le powerup
		GetComponent<SpriteRenderer> ().sprite = Sprite [Randompu];
		Randomball = Random.Range (1, 5);
		print (Randomball);

	}
	public  void  OnMouseDown (){
		clicked = 1;
		if (tutorial == 0) {
			tutorial1.SetActive(false);
			tutorial = 1;
			PlayerPrefs.SetInt ("Show powerups",tutorial);
			Time.timeScale = 1;
		}
		if (tutorials == 0) {
			tutorialsg.SetActive(true);
		}

		// Score 0 or below is shown as "+" and the absolute value, so one click on the power-up at
		// score 0 turns the display into "+1".
		Score.score = Score.score - 1;
		if (Randompu == 0) {
			P1 ();
		} else if (Randompu == 1) {
			TimeControl.time2 = TimeControl.time2 + 5;
			clkingontheball.addedTime = 1;
			gameObject.SetActive (false);
		}else if (Randompu == 2 ) {
			frezetime =1;
			gameObject.SetActive(false);
		}
		// Refresher.Refresh spawns the power-up again only while frezetime is 0,
		// clkingontheball.powerup is 1 and addedTime is 0. Each type sets one of these, so the
		// power-up stays away after it has been used.
		Refresh.Refresh ();
		Vector3 pos = transform.position;
		pos.y = 100;
		transform.position = pos;

	}


	//------------ POWERUPS

	// Start Time
	public  void  StartTime (){
		startime = ((int)(Time.time));
	}
	//Powerup No.1
	public  void  P1 (){
		Color color = go1.GetComponent<SpriteRenderer> ().color;
		color.a = 1;
		go1.GetComponent<SpriteRenderer> ().color = color;
		clkingontheball.powerup = 2;
	}
}
