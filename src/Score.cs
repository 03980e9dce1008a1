/*
 * Turns the stage's starting score into the current score and shows it every frame.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Score : MonoBehaviour {
	public int score;
	public int hearts;
	public Text Scoretext;
	public int stageScore;
	public int firstplay;
	public Stages Stage;
	public int somthing ;
	public  void  Start (){
		firstplay = PlayerPrefs.GetInt ("First Play", 0);
		StartScore (); //Starting Score
	}
	public  void  Update (){
		//Score in Text
		if (firstplay == 0 && Stage.Stage == 1 && somthing == 0) {
			// Applies only once, because somthing latches to 1. On a first play at stage 1, the
			// score becomes 5.
			score = 5;
			somthing = 1;
		}
		if (score > 0) {
			Scoretext.text = score.ToString ();
		} else if (score <= 0) {
			// For example, a score of -3 is shown as "+3", and a score of 0 is shown as "+0".
			Scoretext.text = "+" + (score*-1).ToString();
		}
		
	}
	public  void  StartScore (){
		score = stageScore;
	}
}
