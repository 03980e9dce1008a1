using UnityEngine;
using UnityEngine.Advertisements;
[System.Serializable]
public class Watchad : MonoBehaviour {
	public  void  OnMouseDown (){
		Advertisement.Show (new ShowOptions { resultCallback = Result });
	}
	// A finished ad sets "Watched Ads" to 1, which Refresher reads to resume the game.
	public  void  Result (ShowResult result){
		if (result == ShowResult.Finished)
			PlayerPrefs.SetInt ("Watched Ads", 1);
	}
}
