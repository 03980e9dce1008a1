/*
 * Every frame, shows the best stage saved for the current Stages mode next to the stage just
 * reached.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Gameovershow : MonoBehaviour {
	public Text currentstage;
	public Text beststage;
	public int beststage2;
	
	public Stages stage;
	
	// Use this for initialization
	public  void  Start (){
	
	}
	
	// Update is called once per frame
	public  void  Update (){
		// If mode is neither 0 nor 1, beststage2 keeps its last value, which starts at 0.
		if (stage.mode == 0)
			beststage2 = PlayerPrefs.GetInt ("Highest stage1", 0);
		else if (stage.mode == 1)
			beststage2 = PlayerPrefs.GetInt ("Highest stage2", 0);

		beststage.text = beststage2.ToString();
		
		currentstage.text =	stage.Stage.ToString();
	}
}
