/*
 * Connects the timer, colors, positions, score and power-up. RefreshW starts a full new stage,
 * with sound, a timer restart, new colors and positions, and a score reset. Refresh only draws new
 * colors and positions and may spawn the power-up. Both do nothing unless loadscene.dontref is 0.
 */
using UnityEngine;
[System.Serializable]
public class Refresher : MonoBehaviour {
	//Refrences
	public timecontrol time1;
	public ChangingColor ChangeC;
	public ChangingPossitions ChangeP;
	public Score rScore;
	public int powerups;
	public GameObject powerups2;
	public int watchedad;
	public GameObject Adscreen;
	public GameObject GameOverScreen;
	public GameObject stages;
	// Use this for initialization
	public  void  Start (){
		PlayerPrefs.GetInt ("Watched Ads", 1);
		loadscene.dontref = 0;
	}
	public  void  OnMouseDown (){
		RefreshW ();
	}
	// Update is called once per frame
	public  void  Update (){
		watchedad = PlayerPrefs.GetInt ("Watched Ads", 0);
		if (watchedad == 1) {
			Adscreen.SetActive(false);
			GameOverScreen.SetActive(false);
			// Moving the flag from 1 to 2 makes this reward run once: it reopens play,
			// re-randomizes the balls and adds 15 seconds.
			PlayerPrefs.SetInt ("Watched Ads", 2);
			clkingontheball.check = 0;
			clkingontheball.Lose = false;
			Stages.gameOverShown = 0;
			Refresh();
			time1.time2 = time1.time2 +15;
			Time.timeScale = 1;
			powerups2.SetActive(false);
		}

	}
	public  void  RefreshW (){
		// Refresh
		if (loadscene.dontref == 0) {
			stages.GetComponent<AudioSource> ().Play ();
			time1.sTime ();
			ChangeC.CC ();
			ChangeP.CP ();
			rScore.StartScore ();
		}
	}
	public  void  Refresh (){
				//Refresh
		if (loadscene.dontref == 0) {
			ChangeC.CC ();
			ChangeP.CP ();
			// The value is 1 to 20, and the spawn needs exactly 1, so each Refresh has a 1-in-20
			// chance, but only while no power-up effect is active.
			powerups = Random.Range (1, 21);
			if (powerups2.GetComponent<PowerUps> ().frezetime == 0 && clkingontheball.powerup == 1 && clkingontheball.addedTime == 0 && powerups == 1) {
				powerups2.SetActive (true);
				powerups2.GetComponent<PowerUps> ().OnEnable ();
					
			}
		}

	}
}
