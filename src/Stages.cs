/*
 * Every frame, Update reads the ad flags, runs stage() and shows "#" followed by the stage number.
 * When the timer runs out, stage() ends the stage: it advances to the next stage if
 * clkingontheball.check is 1, and otherwise it handles the loss. A loss saves the best stage for
 * the current mode and then shows either the ad screen or the game-over screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
[System.Serializable]
public class Stages : MonoBehaviour {
	public int Stage ;
	public Score Score;
	public int higheststage;
	public Score Stagescore;
	public timecontrol time;
	public Refresher Refresh;
	public Text stageshow;
	public int savescore;
	public GameObject GameOverScreen;
	public int SavedTime;
	public GameObject adscreen;
	public int watchedad;
	public int ready;
	public static int gameOverShown;
	public int changclicked;
	public int mode;
	//Music-----------
	public GameObject music;
	// Use this for initialization
	public  void  Start (){
		music = GameObject.Find ("Music");
		gameOverShown = 0;
		clkingontheball.Lose = false;
		// Resetting "Watched Ads" to 0 allows one ad continue per session. Refresher later moves
		// the flag to 2.
		PlayerPrefs.SetInt ("Watched Ads", 0);
		SavedTime = ((int)(time.time2));
		if (mode == 0)
			higheststage = PlayerPrefs.GetInt ("Highest stage1", 0);
		if (mode == 1)
			higheststage = PlayerPrefs.GetInt ("Highest stage2", 0);
		GameOverScreen.SetActive (false);

	}
	// Update is called once per frame
	public  void  Update (){
		watchedad = PlayerPrefs.GetInt ("Watched Ads", 0);
		ready = PlayerPrefs.GetInt ("Ad ready", 0);
		//Stage system
		stage ();
		//Stage on the screen
		stageshow.text = "#" + Stage.ToString();
	}
	public  void  stage (){
		// The timer has run out when time2 - time1 is 0 or less.
		if (!(time.time2 - time.time1 > 0) && clkingontheball.check == 1) {
			//time
			time.time2 = SavedTime;
			//Playerprefs
			PlayerPrefs.SetInt ("First Play", 1);
			//Next Stage
			Stage = Stage +1;
			// Any integer mod 1 is 0, so every new stage raises the starting score by 1.
			if (Stage%1 == 0 ){
				Stagescore.stageScore = Stagescore.stageScore +1;
			}
			// Every third stage shortens the round by a second. For example, with SavedTime 10,
			// reaching stage 3 sets time2 to 9 and saves 9 as the new SavedTime.
			if (Stage %3 == 0 ) {
			//--Time 
				time.time2 = time.time2 -1;
			}
			SavedTime = ((int)(time.time2));
			PlayerPrefs.SetInt ("Score", Stagescore.score);
			savescore = PlayerPrefs.GetInt ("Score", 0);

			PlayerPrefs.SetInt("Life time score",clkingontheball.lifetimescore);
			PlayerPrefs.SetInt("Life time negative score",clkingontheball.lifetimenegativescore);
			changclicked = Random.Range (0, 4);
			Refresh.RefreshW ();
			// RefreshW resets the score to the starting score through the Score that Refresher
			// holds. The leftover score saved just before is then added back, so with 2 left and a
			// starting score of 4, the next stage starts at 6.
			Stagescore.score = Stagescore.score + savescore;
			clkingontheball.check = 0;
		
		} else if (!(time.time2 - time.time1 > 0) && clkingontheball.check == 0 || Score.hearts == 4 && clkingontheball.check == 0) {
			//Highest
			if (Stage > higheststage) {
				higheststage = Stage;
				if (mode == 0){
					PlayerPrefs.SetInt ("Highest stage1", higheststage);
					PlayerPrefs.SetInt ("BStageM1", Stage);
				}else if (mode == 1) {
					PlayerPrefs.SetInt ("Highest stage2", higheststage);
					PlayerPrefs.SetInt("BStageM2",Stage);
				}
			}
			//Lose
			clkingontheball.Lose = true;
			PlayerPrefs.SetInt("Life time score",clkingontheball.lifetimescore);
			PlayerPrefs.SetInt("Life time negative score",clkingontheball.lifetimenegativescore);
			// && binds tighter than ||, so this branch covers two cases: the timer has run out, or
			// hearts equals 4, and in both check is 0. The ad screen is offered only while no ad
			// has been watched yet. A "Watched Ads" value of 2 therefore leads straight to the
			// game-over screen.
			if (Advertisement.IsReady () == true && watchedad == 0 && GameOverScreen.activeInHierarchy == false) {
				adscreen.SetActive (true);
				Time.timeScale = 0;
			} else if (watchedad != 1) {
				gameOverShown = 1;
				clkingontheball.Lose = true;
				GameOverScreen.SetActive (true);
			}


		}

	}
}
