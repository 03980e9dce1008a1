/*
 * Keeps this object 1.2 units to the left of Powerups. It also moves Textt between two heights,
 * depending on where Powerups is.
 */
using UnityEngine;
[System.Serializable]
public class Powerupstutorial : MonoBehaviour {
	public GameObject Powerups;
	public GameObject Textt;
	public GameObject tutorialscreen;
	public int tutorials;
	// Use this for initialization
	public  void  Start (){
		if (tutorialscreen != null) {
			tutorials = PlayerPrefs.GetInt ("First Play",0);
		// The game starts with time frozen while the tutorial screen is assigned. Another script
		// has to set timeScale back to 1.
		Time.timeScale = 0;
		}
	}
	
	// Update is called once per frame
	public  void  Update (){
		Vector3 pos;
		if (tutorialscreen != null) {

			if (tutorials == 0)
				tutorialscreen.SetActive (false);
			pos = transform.position;
			pos.x = Powerups.transform.position.x - 1.2f;
			transform.position = pos;
			pos = transform.position;
			pos.y = Powerups.transform.position.y;
			transform.position = pos;
		
		}
		// When Powerups is at y 6 or below, Textt goes up to y 10; when Powerups is higher, Textt
		// comes down to y -2.
		if (Powerups.transform.position.y <= 6) {
			//Text possition
			pos = Textt.transform.position;
			pos.y = 10;
			Textt.transform.position = pos;
		} else {
			pos = Textt.transform.position;
			pos.y = -2;
			Textt.transform.position = pos;
		}

		if (tutorialscreen == null) {
			pos = Textt.transform.position;
			pos.x = 0;
			Textt.transform.position = pos;
			
		}
	}
}
