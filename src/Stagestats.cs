/*
 * Every frame, copies the static click counters and the play time into the stats text. Clicking
 * opens the stats panel.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Stagestats : MonoBehaviour {
	public GameObject stats;
	public Text clicked;
	public Text redc;
	public Text wrongc;
	public Text timeplay;
	// Use this for initialization
	public  void  Start (){
	
	}
	
	// Update is called once per frame
	public  void  Update (){
	clicked.text = clkingontheball.statsclicked.ToString();
	redc.text = clkingontheball.statsred.ToString();
	wrongc.text = clkingontheball.statswrong.ToString();
		// timestats is rounded to the nearest whole number before it is shown, so 12.5 shows as
		// 12, because Mathf.RoundToInt rounds halves to the even number.
		timeplay.text = Mathf.RoundToInt (timecontrol.timestats).ToString();
	}
	public  void  OnMouseDown (){
		stats.SetActive (true);
	}
}
