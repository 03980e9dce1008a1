/*
 * Loads lifetime records once in Start and then redraws them every frame. The highest stage shown
 * is the better of the two modes. Start also clears the lose flag, sets time to normal speed and
 * resets "Watched Ads" to 0.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Stats : MonoBehaviour {
	public Text showlifetimescore;
	public Text showlifetimescore2;
	public Text showlifenegscore;
	public Text showhighestage;
	public Text showballclicks;
	public int mode1;
	public int mode2;
	public int getlifetimestage ;
	public int getlifenegsscore ;
	public int getlifetimescore ;
	// Use this for initialization
	public  void  Start (){
		mode1 = PlayerPrefs.GetInt ("Highest stage1", 0);
		mode2 = PlayerPrefs.GetInt ("Highest stage2", 0);
		clkingontheball.Lose = false;

		Time.timeScale = 1;
		// If both modes have the same best stage, mode 1's key is read, which gives the same
		// number.
		if (mode1 > mode2)
			getlifetimestage = PlayerPrefs.GetInt ("Highest stage1", 0);
		else if (mode1 < mode2)
			getlifetimestage = PlayerPrefs.GetInt ("Highest stage2", 0);
		else 
			getlifetimestage = PlayerPrefs.GetInt ("Highest stage1", 0);

		getlifenegsscore = PlayerPrefs.GetInt ("Life time negative score", 0);
		getlifetimescore = PlayerPrefs.GetInt ("Life time score", 0);
		PlayerPrefs.SetInt ("Watched Ads", 0);
	}

	// Update is called once per frame
	public  void  Update (){
	Drawtexts ();

	}

	public  void  Drawtexts (){
		showlifetimescore.text = getlifetimescore.ToString();
		showlifetimescore2.text = getlifetimescore.ToString();
		showlifenegscore.text = getlifenegsscore.ToString();
		showhighestage.text = getlifetimestage.ToString();
		// Total ball clicks are the lifetime positive and negative scores added together, so 30
		// and 12 show as 42.
		showballclicks.text = (getlifenegsscore + getlifetimescore).ToString();
	}
}
