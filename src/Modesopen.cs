using UnityEngine;
[System.Serializable]
public class Modesopen : MonoBehaviour {
	public int  stage ;
	public int mode1opend;
	public GameObject lock1;
	// Use this for initialization
	public  void  Start (){
		// The sum of the best stages from both modes unlocks the second mode once it reaches 5,
		// for example 3 plus 2.
		stage = PlayerPrefs.GetInt("BStageM1",0)+PlayerPrefs.GetInt("BStageM2",0);
		print("Stage"+stage);
		if(stage >= 5){
			mode1opend = 1;
			lock1.SetActive(false);
		}
	}
	
	// Update is called once per frame
	public  void  Update (){
		
	}
}
